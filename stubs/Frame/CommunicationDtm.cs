// Stand-in for the Modbus serial communication DTM (a COM component of the host) and its serial
// channel: they keep the parameters, the port list and the child devices of dtm.xml, and the
// state the screens write back. No serial line is opened.
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ISFDTTEMPLATE4Lib;
using MBSLCOMMDTMLib;

namespace Frame
{
    /// <summary>A child device below the channel.</summary>
    public class ChildDevice
    {
        public string SystemTag;
        public string Name;
        public string Vendor;
        public uint Address;
        public string ParameterXml;
        public List<string> Channels = new List<string>();
    }

    public class CommunicationDtm : IModbusSLCommunicationDTM, IisFdtParameterHandler4, IisFdtActiveXContainer, IisFdtBaseDTM
    {
        private readonly Dictionary<string, XmlElement> definitions = new Dictionary<string, XmlElement>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly string systemTag;
        private readonly string version;
        private readonly int privateDialog;

        public CommunicationDtm(string dataFile)
        {
            var document = new XmlDocument();
            document.Load(dataFile);
            XmlElement root = document.DocumentElement;
            systemTag = root.GetAttribute("systemTag");
            version = root.GetAttribute("version");
            privateDialog = int.Parse(root.GetAttribute("privateDialog"));
            Devices = new List<ChildDevice>();
            Channel = new SerialChannel(this);
            foreach (XmlElement parameter in root.SelectNodes("Parameter"))
            {
                string id = parameter.GetAttribute("id");
                XmlNode text = parameter.SelectSingleNode("Value");
                definitions[id] = parameter;
                values[id] = text == null ? parameter.GetAttribute("value") : text.InnerText.Trim();
            }
            foreach (XmlElement device in root.SelectNodes("Device"))
            {
                var child = new ChildDevice
                {
                    SystemTag = device.GetAttribute("systemTag"),
                    Name = device.GetAttribute("name"),
                    Vendor = device.GetAttribute("vendor"),
                    Address = uint.Parse(device.GetAttribute("address")),
                    ParameterXml = device.SelectSingleNode("ParameterXml").InnerText.Trim()
                };
                foreach (XmlNode channel in device.SelectNodes("Channel"))
                {
                    child.Channels.Add(channel.InnerText.Trim());
                }
                Devices.Add(child);
            }
        }

        public List<ChildDevice> Devices { get; private set; }
        /// <summary>The channel handed out by GetCommChannel; a test may set it to null.</summary>
        public SerialChannel Channel { get; set; }
        /// <summary>The frame, handed out by GetFDTContainer.</summary>
        public object Container { get; set; }
        public bool GuiFunctionEnabled { get; private set; }

        public string GetValue(string parameterId)
        {
            if (parameterId == "P_AddressTable_ID")
            {
                var table = new StringBuilder("<DeviceList>");
                foreach (ChildDevice device in Devices)
                {
                    table.AppendFormat("<Device><Name>{0}</Name><Address>{1}</Address><Systemtag>{2}</Systemtag><Vendor>{3}</Vendor></Device>",
                        SecurityElement.Escape(device.Name), device.Address, SecurityElement.Escape(device.SystemTag),
                        SecurityElement.Escape(device.Vendor));
                }
                return table.Append("</DeviceList>").ToString();
            }
            return values[parameterId];
        }

        public ChildDevice FindDevice(string tag)
        {
            return Devices.Find(delegate(ChildDevice d) { return d.SystemTag == tag; });
        }

        public int IsPrivateDialogEnabled()
        {
            return privateDialog;
        }

        public void EnableGUIFunction(bool enable)
        {
            GuiFunctionEnabled = enable;
        }

        public void UpdateModemList()
        {
        }

        public object GetFDTContainer()
        {
            return Container;
        }

        public object GetCommChannel()
        {
            return Channel;
        }

        public string GetDTMVersion()
        {
            return version;
        }

        public void UserMessage(string text, string caption, uint flags)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK,
                (flags & 0x10) != 0 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        public string GetParameterInfo(string parameterId)
        {
            XmlElement definition;
            if (parameterId != "P_AddressTable_ID" && !definitions.TryGetValue(parameterId, out definition))
            {
                return null;
            }
            var document = new XmlDocument();
            XmlElement info = document.CreateElement("Parameter");
            info.SetAttribute("id", parameterId);
            info.SetAttribute("value", GetValue(parameterId));
            if (definitions.TryGetValue(parameterId, out definition))
            {
                info.SetAttribute("label", definition.GetAttribute("label"));
                info.SetAttribute("access", definition.GetAttribute("access"));
                foreach (XmlNode entry in definition.SelectNodes("Enum"))
                {
                    info.AppendChild(document.ImportNode(entry, true));
                }
            }
            return info.OuterXml;
        }

        public void SetParameterValue(string parameterId, string value)
        {
            values[parameterId] = value;
        }

        public string GetSystemTag()
        {
            return systemTag;
        }
    }

    public class SerialChannel : IMODBUS_SERIALCommChannel
    {
        private readonly CommunicationDtm dtm;
        private bool debugMode;
        private int bluetoothMode;

        public SerialChannel(CommunicationDtm dtm)
        {
            this.dtm = dtm;
        }

        /// <summary>The table handed over by InitAddressTable, null before.</summary>
        public string AddressTable { get; private set; }

        public bool GetFlagDebugMode()
        {
            return debugMode;
        }

        public void SetFlagDebugMode(bool debug)
        {
            debugMode = debug;
        }

        public bool IsAddressTableInitialized()
        {
            return AddressTable != null;
        }

        public void InitAddressTable(string addressTable)
        {
            AddressTable = addressTable;
        }

        public void SetChildDeviceAddress(string systemTag, uint address)
        {
            dtm.FindDevice(systemTag).Address = address;
        }

        public int SetBluetoothManually(int mode)
        {
            if (mode == 0 || mode == 1)
            {
                bluetoothMode = mode;
            }
            return bluetoothMode;
        }

        public string GetParameter(string systemTag)
        {
            return dtm.FindDevice(systemTag).ParameterXml;
        }

        public int GetChannels(string systemTag)
        {
            return dtm.FindDevice(systemTag).Channels.Count;
        }

        public string GetChannelData(string systemTag, int number)
        {
            return dtm.FindDevice(systemTag).Channels[number - 1];
        }

        public void SetChannelData(string systemTag, int number, string channelXml)
        {
            dtm.FindDevice(systemTag).Channels[number - 1] = channelXml;
        }
    }
}
