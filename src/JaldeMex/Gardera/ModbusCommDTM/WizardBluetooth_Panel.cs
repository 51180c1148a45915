/*
 * Lets the user choose between a Bluetooth port list and a manually picked COM port list. Both
 * lists come from GlobalDataManager entries that the host dialog stores under its GUID. Init loads
 * both dropdown filters, refreshes their text and then asks the channel for the current mode with
 * SetBluetoothManually(2). The checkbox handler later writes 1 or 0 back to the channel.
 */
using System;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using MBSLCOMMDTMLib;
using ModbusCommDTM;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    public partial class WizardBluetooth_Panel : UserControl
    {
        /// <summary>
        /// Null when the CommChannel entry is missing or of another type; every use checks for null
        /// first.
        /// </summary>
        IMODBUS_SERIALCommChannel channel;
        public WizardBluetooth_Panel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checked selects manual entry (1) with the COM port list; otherwise the Bluetooth list
        /// (0). A sender that is not a CheckBox takes the Bluetooth branch. Without a channel only
        /// the lists are switched.
        /// </summary>
        private void checkBoxManually_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c != null)
            {
                if (c.Checked)
                {
                    dcComboBoxComPort.Visible = true;
                    dcComboBoxBluetooth.Visible = false;
                    if (channel != null) channel.SetBluetoothManually(1);
                    // Returning here skips the Bluetooth branch below.
                    return;
                }
            }
            dcComboBoxComPort.Visible = false;
            dcComboBoxBluetooth.Visible = true;
            if (channel != null) channel.SetBluetoothManually(0);

        }

        internal void Init(string guid)
        {
            // The same array fills both the values and the display texts, so port names are shown
            // as stored. The direct cast throws if the entry is not a string array.
            dataFilterComPort.EnumValues = (string[])ToolLib.GlobalDataManager.GetEntry(guid + Literal.ComPorts);
            dataFilterComPort.EnumMultilanguageValues = (string[])ToolLib.GlobalDataManager.GetEntry(guid + Literal.ComPorts);

            dataFilterBluetooth.EnumValues = (string[])ToolLib.GlobalDataManager.GetEntry(guid + Literal.Bluetooth);
            dataFilterBluetooth.EnumMultilanguageValues = (string[])ToolLib.GlobalDataManager.GetEntry(guid + Literal.Bluetooth);


            // Runs after the filters are set, so the combo boxes show the new lists.
            dcComboBoxComPort.UpdateLanguage();
            dcComboBoxBluetooth.UpdateLanguage();

            channel = ToolLib.GlobalDataManager.GetEntry(guid + Literal.CommChannel) as IMODBUS_SERIALCommChannel;
            if (channel != null)
            {
                // 2 asks for the current mode. A result of 1 or 0 sets the checkbox, and any other
                // value leaves the designer state. Changing Checked raises CheckedChanged, which
                // sets the Bluetooth list's visibility and writes the same value back. If Checked
                // already holds that value, the handler does not run.
                int i = channel.SetBluetoothManually(2);
                if (i == 1)
                {
                    checkBoxManually.Checked = true;
                    dcComboBoxComPort.Visible = true;
                }
                else if (i == 0)
                {
                    checkBoxManually.Checked = false;
                    dcComboBoxComPort.Visible = false;
                }
            }
        }
    }
}
