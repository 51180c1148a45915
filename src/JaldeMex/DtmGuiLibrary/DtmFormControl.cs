using System.Collections.Generic;
using System.Windows.Forms;

namespace JaldeMex.DtmGuiLibrary
{
    /// <summary>
    /// Gives a screen the DTM object. Implemented by the host.
    /// </summary>
    public interface IRuntime
    {
        object GetDtmInterface();
    }

    /// <summary>
    /// A screen whose texts can be refreshed while it is open.
    /// </summary>
    public interface IOnTheFlyLocalization
    {
        bool UpdateLanguage();
    }

    /// <summary>
    /// Events the host hands to the screens.
    /// </summary>
    public enum xAssetEvents
    {
        dataDefault = 1065,
        accessModified = 1066,
        accessAdded = 1067,
        accessDeleted = 1068
    }

    /// <summary>
    /// Base of every DTM screen: owns the screen's DataManagement and binds every data control
    /// added to the screen, at any depth, to its parameter.
    /// </summary>
    public class DtmFormControl : UserControl
    {
        private readonly HashSet<Control> watched = new HashSet<Control>();
        private readonly List<dc> boundControls = new List<dc>();
        private string helpFile;
        private HelpNavigator helpNavigator;
        private string helpTopic;

        public DtmFormControl()
            : this(null)
        {
        }

        public DtmFormControl(IRuntime runtime)
        {
            RuntimeInterface = runtime;
            if (runtime != null)
            {
                DataManager = new DataManagement(runtime.GetDtmInterface());
            }
            Watch(this);
        }

        public IRuntime RuntimeInterface { get; private set; }

        public DataManagement DataManager { get; private set; }

        /// <summary>True for screens that play no part in upload and compare.</summary>
        public bool PreventFromUploadAndCompare { get; set; }

        public string HelpFile
        {
            get { return helpFile; }
        }

        public string HelpTopic
        {
            get { return helpTopic; }
        }

        /// <summary>Commits the changed parameters to the DTM.</summary>
        public virtual bool ApplyChanges()
        {
            if (DataManager != null)
            {
                DataManager.ApplyChanges();
            }
            return true;
        }

        public virtual void OnlineStateChanged(bool online)
        {
        }

        public virtual bool IisFdtActiveX4_ActiveXMessage_Pre(object vMessage, object vData)
        {
            return true;
        }

        public virtual void IisFdtActiveX4_ActiveXMessage(object vMessage, object vData)
        {
        }

        /// <summary>
        /// OK commits the pending changes (the screen stays open when that fails), Cancel drops
        /// them; then the host window closes.
        /// </summary>
        public void CloseGui(DialogResult result)
        {
            if (result == DialogResult.OK)
            {
                if (!ApplyChanges())
                {
                    return;
                }
            }
            else if (DataManager != null)
            {
                DataManager.CancelChanges();
            }
            Form form = FindForm();
            if (form != null)
            {
                form.DialogResult = result;
                form.Close();
            }
        }

        /// <summary>Refreshes the labels of the bound controls.</summary>
        public bool UpdateLanguage()
        {
            foreach (dc control in boundControls)
            {
                control.UpdateLanguage();
            }
            return true;
        }

        public void SetHelpFile(string file, HelpNavigator navigator, string topic)
        {
            helpFile = file;
            helpNavigator = navigator;
            helpTopic = topic;
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (helpFile != null)
            {
                Help.ShowHelp(this, helpFile, helpNavigator, helpTopic);
                hevent.Handled = true;
            }
            base.OnHelpRequested(hevent);
        }

        private void Watch(Control control)
        {
            if (watched.Add(control))
            {
                control.ControlAdded += delegate(object sender, ControlEventArgs e) { Watch(e.Control); };
            }
            var data = control as dc;
            if (data != null && DataManager != null && !boundControls.Contains(data))
            {
                boundControls.Add(data);
                data.Bind(DataManager);
            }
            foreach (Control child in control.Controls)
            {
                Watch(child);
            }
        }
    }
}
