// Stand-in for the FDT frame application: hosts one screen of the communication DTM in a window
// and does the frame's part: apply, online / offline, language update, and adding, re-addressing
// and removing child devices, each handed to the screen as the DTM event the frame would send.
using System;
using System.IO;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using Jigfdt.Fdt100;

namespace Frame
{
    public class FrameWindow : Form, IFdtContainer, IDtmEvents
    {
        private readonly CommunicationDtm dtm;
        private readonly ToolStripComboBox devices = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ToolStripTextBox deviceName = new ToolStripTextBox { Text = "New device" };
        private readonly ToolStripTextBox deviceAddress = new ToolStripTextBox { Text = "10", Width = 40 };
        private bool online;

        public FrameWindow(string screenName, CommunicationDtm dtm)
        {
            this.dtm = dtm;
            dtm.Container = this;
            Type type = typeof(ModbusCommDTM.Literal).Assembly.GetType(screenName, false) ??
                        Array.Find(typeof(ModbusCommDTM.Literal).Assembly.GetTypes(),
                            delegate(Type t) { return t.Name == screenName; });
            if (type == null)
            {
                throw new ArgumentException("No screen named " + screenName);
            }
            Screen = (DtmFormControl)Activator.CreateInstance(type, new object[] { new Runtime(dtm) });
            System.Drawing.Size screenSize = Screen.Size;
            Screen.Dock = DockStyle.Fill;
            Text = screenName + " - " + dtm.GetDTMVersion();

            var tools = new ToolStrip();
            tools.Items.Add("Apply", null, delegate { Apply(); });
            var onlineButton = new ToolStripButton("Online") { CheckOnClick = true };
            onlineButton.CheckedChanged += delegate { SetOnline(onlineButton.Checked); };
            tools.Items.Add(onlineButton);
            tools.Items.Add("Update language", null, delegate { UpdateLanguage(); });
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(devices);
            tools.Items.Add(deviceName);
            tools.Items.Add(deviceAddress);
            tools.Items.Add("Add device", null, delegate { AddDevice(deviceName.Text, uint.Parse(deviceAddress.Text)); });
            tools.Items.Add("Change address", null, delegate { ChangeAddress((string)devices.SelectedItem, uint.Parse(deviceAddress.Text)); });
            tools.Items.Add("Remove device", null, delegate { RemoveDevice((string)devices.SelectedItem); });
            FillDevices();

            Controls.Add(Screen);
            Controls.Add(tools);
            ClientSize = new System.Drawing.Size(Math.Max(screenSize.Width, 640), screenSize.Height + tools.Height);
        }

        public DtmFormControl Screen { get; private set; }

        public bool Apply()
        {
            bool applied;
            try
            {
                applied = Screen.ApplyChanges();
            }
            catch (Exception exception)
            {
                Console.WriteLine("Apply: " + exception.Message);
                applied = false;
            }
            bool differs = dtm.GetValue("P_Parity_ID") != dtm.GetValue("P_DefaultParity_ID") ||
                           dtm.GetValue("P_StopBit_ID") != dtm.GetValue("P_DefaultStopBit_ID") ||
                           dtm.GetValue("P_BaudRate_ID") != dtm.GetValue("P_DefaultBaudrate_ID");
            Send(xAssetEvents.dataDefault, differs);
            return applied;
        }

        public void SetOnline(bool value)
        {
            online = value;
            Screen.OnlineStateChanged(online);
        }

        public bool UpdateLanguage()
        {
            var localizable = Screen as IOnTheFlyLocalization;
            return localizable == null ? Screen.UpdateLanguage() : localizable.UpdateLanguage();
        }

        public string AddDevice(string name, uint address)
        {
            var device = new ChildDevice
            {
                SystemTag = "Device_" + Guid.NewGuid().ToString("N").Substring(0, 8),
                Name = name,
                Vendor = "Frame",
                Address = address,
                ParameterXml = "<DeviceParameters/>"
            };
            dtm.Devices.Add(device);
            FillDevices();
            Send(xAssetEvents.accessAdded, device.SystemTag);
            return device.SystemTag;
        }

        public void ChangeAddress(string systemTag, uint address)
        {
            dtm.FindDevice(systemTag).Address = address;
            Send(xAssetEvents.accessModified, systemTag);
        }

        public void RemoveDevice(string systemTag)
        {
            dtm.Devices.Remove(dtm.FindDevice(systemTag));
            FillDevices();
            Send(xAssetEvents.accessDeleted, systemTag);
        }

        public void OnErrorMessage(string systemTag, string message)
        {
            Console.WriteLine(systemTag + ": " + message);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Controls.Remove(Screen);
            try
            {
                Screen.Dispose();
            }
            catch (ArgumentException exception)
            {
                Console.WriteLine("Screen dispose: " + exception.Message);
            }
            base.OnFormClosed(e);
        }

        private void Send(xAssetEvents message, object data)
        {
            Screen.IisFdtActiveX4_ActiveXMessage_Pre((int)message, data);
            Screen.IisFdtActiveX4_ActiveXMessage((int)message, data);
        }

        private void FillDevices()
        {
            devices.Items.Clear();
            foreach (ChildDevice device in dtm.Devices)
            {
                devices.Items.Add(device.SystemTag);
            }
            if (devices.Items.Count > 0)
            {
                devices.SelectedIndex = 0;
            }
        }

        private class Runtime : IRuntime
        {
            private readonly object dtm;

            public Runtime(object dtm)
            {
                this.dtm = dtm;
            }

            public object GetDtmInterface()
            {
                return dtm;
            }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Frame.exe ModbusSL|ModbusSLAddressTable|WizardSerial|WizardSerial2|WizardBluetooth|WizardRemoteGateway");
                return;
            }
            Application.EnableVisualStyles();
            var dtm = new CommunicationDtm(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dtm.xml"));
            Application.Run(new FrameWindow(args[0], dtm));
        }
    }
}
