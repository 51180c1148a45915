using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Frame;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModbusCommDTM.Tests
{
    /// <summary>
    /// Opens a screen the way the frame does (its window, runtime and DTM stand-in), answers
    /// every message box with Answer and records its text. An exception that the message loop
    /// catches or that a screen's own thread leaves unhandled, which would end the real program,
    /// fails the test when the host is disposed.
    /// </summary>
    public sealed class Host : IDisposable
    {
        private static readonly List<Exception> Thrown = new List<Exception>();

        static Host()
        {
            Application.ThreadException += (sender, e) => Thrown.Add(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Thrown.Add((Exception)e.ExceptionObject);
        }

        public Host(string screen, Action<XmlDocument> edit = null, bool withoutChannel = false)
        {
            Thrown.Clear();
            string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Host).Assembly.CodeBase).LocalPath), "dtm.xml");
            if (edit != null)
            {
                var document = new XmlDocument();
                document.Load(file);
                edit(document);
                file = Path.GetTempFileName();
                document.Save(file);
            }
            Dtm = new CommunicationDtm(file);
            if (withoutChannel)
            {
                Dtm.Channel = null;
            }
            Answer = DialogResult.OK;
            Run(delegate
            {
                Frame = new FrameWindow(screen, Dtm);
                Frame.Show();
            });
        }

        public CommunicationDtm Dtm { get; private set; }
        public FrameWindow Frame { get; private set; }
        public DialogResult Answer { get; set; }
        public List<string> Messages = new List<string>();

        /// <summary>Runs action, answering the message boxes it opens.</summary>
        public void Run(Action action)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 30 })
            {
                timer.Tick += delegate { CloseMessageBoxes(); };
                timer.Start();
                action();
                Pump();
            }
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>A private field of the screen, or of owner.</summary>
        public T Get<T>(string field, object owner = null)
        {
            owner = owner ?? Frame.Screen;
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Calls a private handler of owner with EventArgs.Empty.</summary>
        public void Click(object owner, string handler)
        {
            Run(delegate
            {
                owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(owner, new object[] { null, EventArgs.Empty });
            });
        }

        /// <summary>Types c into the box as a user would: KeyPress first, then the text.</summary>
        public void Type(TextBox box, char c)
        {
            var e = new KeyPressEventArgs(c);
            Run(delegate
            {
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { e });
                if (!e.Handled)
                {
                    int at = box.SelectionStart;
                    box.Text = c == '\b' ? box.Text.Remove(at - 1, 1) : box.Text.Insert(at, c.ToString());
                    box.SelectionStart = c == '\b' ? at - 1 : at + 1;
                }
                Thread.Sleep(20);
            });
        }

        /// <summary>The value the screen holds for a parameter.</summary>
        public string Value(string parameterId)
        {
            JaldeMex.DtmGuiLibrary.ParameterData data;
            Frame.Screen.DataManager.GetParameterData(parameterId, out data);
            return data.GetControlString();
        }

        /// <summary>The shown combo box of a dcComboBoxLabel.</summary>
        public static ComboBox Combo(Control control)
        {
            return (ComboBox)control.Controls[0].Controls[0];
        }

        /// <summary>Every control of type T below parent.</summary>
        public static List<T> All<T>(Control parent) where T : Control
        {
            var found = new List<T>();
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    found.Add((T)child);
                }
                found.AddRange(All<T>(child));
            }
            return found;
        }

        public void Dispose()
        {
            Run(delegate { Frame.Close(); });
            Assert.Empty(Thrown);
        }

        private void CloseMessageBoxes()
        {
            foreach (Form form in new List<Form>(OpenForms()))
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null && form.Visible)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = Answer;
                    form.Close();
                }
            }
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }
    }
}
