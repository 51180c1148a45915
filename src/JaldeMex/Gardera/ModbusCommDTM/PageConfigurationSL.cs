/*
 * Binds serial-line communication settings to DTM parameter controls and switches which of them
 * are shown and editable for the chosen communication mode. Init fills the dynamic enum filters
 * from a hashtable and sets tooltips; the comm mode event then calls SetCommMode, which sets
 * isConfigurationDisabled and passes through EnableConfiguration to EnableSettings. Those two
 * methods share isConfigurationDisabled and isAutoAdaptationEnabled, so each flag must be set
 * before they run. The default button writes values through a data manager found by the guid
 * stored in Init. A WMI query of Plug and Play devices fills the com port description label.
 */
using JaldeMex.DtmGuiLibrary;
using ToolLib;
using ModbusCommDTM;
using System;
using System.Collections;
using System.Windows.Forms;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    /// <summary>
    /// User control that will show serial line configuration page.
    /// </summary>
    public partial class PageConfigurationSL : UserControl
    {
        /// <summary>
        /// Constant for Serial Line
        /// </summary>
        private const int SERIALLINE = 0;
        /// <summary>
        /// Constant for Remote Gateway
        /// </summary>
        private const int REMOTEGATEWAY = 1;
        /// <summary>
        /// Constant for Modem
        /// </summary>
        private const int MODEM = 2;
        /// <summary>
        /// Constant for Bluetooth
        /// </summary>
        private const int BLUETOOTH = 3;
        /// <summary>
        /// Constatnt for USB
        /// </summary>
        private const int USB = 4;
        /// <summary>
        ///  Communication mode.
        /// </summary>
        private int commMode;
        /// <summary>
        /// Indicates status of AutoAdaptation.
        /// </summary>
        private bool isAutoAdaptationEnabled;
        /// <summary>
        /// Indicates status of Configuration.
        /// </summary>
        private bool isConfigurationDisabled;
        /// <summary>
        /// DTM GUID.
        /// </summary>
        private string guid;
        /// <summary>
        /// Holds the com port text whose description was last looked up, so the WMI query runs
        /// again only when the selection changes; it is reset to "" by Init and whenever the com
        /// port combo box is hidden.
        /// </summary>
        private string lastUsedComPort;
        /// <summary>
        /// Used for the plain Button, which has no SetTooltipText of its own like the dc controls.
        /// </summary>
        private ToolTipHelper toolTipHelper = new ToolTipHelper();
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public PageConfigurationSL()
        {
            // Creates the controls and wires their events; it must run before Init, which writes
            // into the filters created here.
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the page.
        /// </summary>
        /// <param name="aGuid">DTM GUID</param>
        /// <param name="data">Filter Data</param>
        public void Init(string aGuid, Hashtable data)
        {
            // Kept for buttonDefault_Click, which finds the data manager under the key guid +
            // "DataManager".
            this.guid = aGuid;
            this.lastUsedComPort = "";

            // Each key is cast to a string array, and the same array serves as both the values and
            // the display texts, so entries show exactly as they are stored.
            dataFilterComPort.EnumValues = (string[])data["ComPorts"];
            dataFilterComPort.EnumMultilanguageValues = (string[])data["ComPorts"];

            dataFilterBaudrate.EnumValues = (string[])data["Baudrates"];
            dataFilterBaudrate.EnumMultilanguageValues = (string[])data["Baudrates"];

            dataFilterModems.EnumValues = (string[])data["Modems"];
            dataFilterModems.EnumMultilanguageValues = (string[])data["Modems"];

            dataFilterBluetooth.EnumValues = (string[])data["Bluetooth"];
            dataFilterBluetooth.EnumMultilanguageValues = (string[])data["Bluetooth"];

            dataFilterBluetooth.EnumMultilanguageValues = (string[])data["Bluetooth"];

            //Update language for comboboxes
            dcComboBoxComPort.UpdateLanguage();
            // Placed after all filter lists are assigned, so the combo boxes update with the lists
            // just set.
            dcComboBoxGroupBaudrate.UpdateLanguage();
            dcComboBoxModem.UpdateLanguage();
            dcComboBoxBluetooth.UpdateLanguage();

            //Sets Tooltip Text for the controls
            dcComboBoxCommMode.SetTooltipText(LocalizedLiterals.Communication_mode_to_be_used);
            dcComboBoxComPort.SetTooltipText(LocalizedLiterals.Com_port_to_be_used);
            dcTextBoxRemoteGatewayIP.SetTooltipText(LocalizedLiterals.IP_address_of_the_Modbus_TCPSL_Gateway);
            dcComboBoxModem.SetTooltipText(LocalizedLiterals.Modem_to_be_used);
            dcTextBoxPhoneNumber.SetTooltipText(LocalizedLiterals.Enter_phone_number_for_modem_connection);
            dcComboBoxBluetooth.SetTooltipText(LocalizedLiterals.Bluetooth_Com_port_to_be_used);
            dcCheckBoxAutoAdaptation.SetTooltipText(LocalizedLiterals.EnablesDisables_automatic_detection);
            dcRadioButtonGroupDatabitMode.SetTooltipText(LocalizedLiterals.Communication_mode_to_be_used);
            dcRadioButtonGroupParity.SetTooltipText(LocalizedLiterals.Parity_check_to_be_used);
            dcRadioButtonGroupStopbit.SetTooltipText(LocalizedLiterals.Number_of_stopbits_to_be_used);
            dcComboBoxGroupBaudrate.SetTooltipText(LocalizedLiterals.Baudrate_to_be_used);
            dcTextBoxTimeout.SetTooltipText(LocalizedLiterals.Specifies_the_time_until_a_timeout_error_is_detected);
            dcComboBoxRetryNb.SetTooltipText(LocalizedLiterals.Specifies_number_of_times);
            // buttonDefault is a standard WinForms Button, so its tooltip goes through
            // toolTipHelper instead.
            toolTipHelper.AddToolTip(buttonDefault, LocalizedLiterals.Resets_all_communication_parameters);
        }
        /// <summary>
        /// Sets various fields according to indexCommMode value.
        /// </summary>
        /// <param name="indexCommMode">Value of the comm. mode.</param>
        private void SetCommMode(int indexCommMode)
        {
            commMode = indexCommMode;
            // Each mode shows its own address control (modem also shows the phone number, USB
            // shows none), and only SERIALLINE leaves the line parameters open to editing. A value
            // outside 0 to 4 matches no case: commMode changes but visibility and flags stay as
            // they were.
            switch (indexCommMode)
            {
                case SERIALLINE:
                    dcComboBoxComPort.Visible = true;
                    dcTextBoxRemoteGatewayIP.Visible = false;
                    dcComboBoxModem.Visible = false;
                    dcTextBoxPhoneNumber.Visible = false;
                    dcComboBoxBluetooth.Visible = false;
                    // EnableConfiguration decides from this field, not from its argument, so the
                    // field has to be set before the call.
                    isConfigurationDisabled = false;

                    EnableConfiguration(true);
                    break;

                case REMOTEGATEWAY:
                    dcComboBoxComPort.Visible = false;
                    dcTextBoxRemoteGatewayIP.Visible = true;
                    dcComboBoxModem.Visible = false;
                    dcTextBoxPhoneNumber.Visible = false;
                    dcComboBoxBluetooth.Visible = false;
                    isConfigurationDisabled = true;
                    EnableConfiguration(false);
                    break;

                case MODEM:
                    dcComboBoxComPort.Visible = false;
                    dcTextBoxRemoteGatewayIP.Visible = false;
                    dcComboBoxModem.Visible = true;
                    dcTextBoxPhoneNumber.Visible = true;
                    dcComboBoxBluetooth.Visible = false;

                    isConfigurationDisabled = true;
                    EnableConfiguration(false);

                    break;

                case BLUETOOTH:
                    dcComboBoxComPort.Visible = false;
                    dcTextBoxRemoteGatewayIP.Visible = false;
                    dcComboBoxModem.Visible = false;
                    dcTextBoxPhoneNumber.Visible = false;
                    dcComboBoxBluetooth.Visible = true;

                    isConfigurationDisabled = true;
                    EnableConfiguration(false);

                    break;

                case USB:
                    dcComboBoxComPort.Visible = false;
                    dcTextBoxRemoteGatewayIP.Visible = false;
                    dcComboBoxModem.Visible = false;
                    dcTextBoxPhoneNumber.Visible = false;
                    dcComboBoxBluetooth.Visible = false;

                    isConfigurationDisabled = true;
                    EnableConfiguration(false);

                    break;
            }

            // Runs after the visibility changes, so a hidden com port combo box clears the
            // description and a shown one triggers a lookup.
            UpdateComPortDescriptionLabel();
        }
        /// <summary>
        /// Event occurs when value of comm. mode combobox is changed.
        /// </summary>
        /// <param name="sender">Reference to the sender.</param>
        /// <param name="e"> Passed by default, not used.</param>
        /// <returns>Returns a states override if no device is available for the mode, else null.</returns>
        private StatesOverride dcComboBoxCommMode_OnControlEvent(object sender, EventArgs e)
        {
            // Only update-value events of type DtmEventArg act; any other event returns null.
            // Int16.Parse throws if the value is not a number.
            DtmEventArg evt = e as DtmEventArg;
            if (evt != null)
            {
                if (evt.IsUpdateValue())
                {
                    short value = Int16.Parse(evt.Value);
                    // The layout switches before the device check, so with value 2 and an empty
                    // modem list the modem fields are shown and the override below then marks the
                    // control uneditable and invalid with the no-modem message.
                    SetCommMode(value);
                    switch (value)
                    {
                        case SERIALLINE:
                            if (dataFilterComPort.EnumValues.Length == 0)
                            {
                                return new StatesOverride(ControlState.Parameter_Uneditable, ValueState.Value_Invalid, ToolTipState.Tooltip_None, ParameterDataState.ParameterData_Invalid,LocalizedLiterals.No_ComPorts_found);
                            }
    
                            break;
                        case MODEM:
                            if (dataFilterModems.EnumValues.Length == 0)
                            {
                                return new StatesOverride(ControlState.Parameter_Uneditable, ValueState.Value_Invalid, ToolTipState.Tooltip_None, ParameterDataState.ParameterData_Invalid, LocalizedLiterals.No_modem_devices_found);
                            }
                            
                            break;
                        case BLUETOOTH:
                            if (dataFilterBluetooth.EnumValues.Length == 0)
                            {
                                return new StatesOverride(ControlState.Parameter_Uneditable, ValueState.Value_Invalid, ToolTipState.Tooltip_None, ParameterDataState.ParameterData_Invalid, LocalizedLiterals.No_bluetooth_devices_found);
                            }
                            break;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Event occurs when the Auto adaptation checkbox is changed.
        /// </summary>
        /// <param name="sender">Reference to the sender.</param>
        /// <param name="e">Passed by default and not used.</param>
        /// <returns>Always returns null.</returns>
        private StatesOverride dcCheckBoxAutoAdaptation_OnControlEvent(object sender, EventArgs e)
        {
            // If sender is null or not a CheckBox, the else branch runs and auto adaptation counts
            // as off.
            CheckBox checkbox = sender as CheckBox;
            if (checkbox != null && checkbox.Checked)
            {
                this.isAutoAdaptationEnabled = true;
                // EnableSettings still gives isConfigurationDisabled priority, so the checkbox
                // changes nothing while a non-serial mode is active.
                EnableSettings(false);
            }
            else
            {
                this.isAutoAdaptationEnabled = false;
                EnableSettings(true);
            }

            return null;
        }
        /// <summary>
        /// Enable or Disable Default button.
        /// </summary>
        /// <param name="flag">Contains a boolean value. True to enable the button else flase.</param>
        public void EnableDefaultButton(bool flag)
        {
            buttonDefault.Enabled = flag;
        }
        /// <summary>
        /// Enables or Disable various settings.
        /// </summary>
        /// <param name="flag">Contains a boolean value. True to enable various fields else false.</param>
        private void EnableSettings(bool flag)
        {
            // Priority order: a disabled configuration forces everything off. In serial line mode
            // with auto adaptation on, the caller passes false, so data bit mode stays enabled
            // while parity, stop bits and baud rate are disabled; with auto adaptation off, all
            // four are enabled.
            if (this.isConfigurationDisabled == true)
            {
                flag = false;
            }

            if (this.isAutoAdaptationEnabled == true && this.isConfigurationDisabled == false)
            {
                this.dcRadioButtonGroupDatabitMode.Enabled = true;
            }
            else
            {
                this.dcRadioButtonGroupDatabitMode.Enabled = flag;
            }

            this.dcRadioButtonGroupParity.Enabled = flag;
            this.dcRadioButtonGroupStopbit.Enabled = flag;
            this.dcComboBoxGroupBaudrate.Enabled = flag;
        }
        /// <summary>
        /// Enables or Disable various configuration settings.
        /// </summary>
        /// <param name="flag">Contains a boolean value. True to enable various fileds else false.</param>
        private void EnableConfiguration(bool flag)
        {
            // The auto adaptation checkbox is editable only when the configuration is enabled,
            // which SetCommMode allows only in serial line mode.
            dcCheckBoxAutoAdaptation.Enabled = !this.isConfigurationDisabled;
            if (this.isConfigurationDisabled == true)
            {
                EnableSettings(false);
                return;
            }

            // Enables the line settings only when auto adaptation is off, matching the state the
            // checkbox handler would produce.
            if (this.isAutoAdaptationEnabled == true)
            {
                EnableSettings(false);
            }
            else
            {
                EnableSettings(true);
            }
        }
        /// <summary>
        /// Set Enable false if device is online.
        /// </summary>
        /// <param name="online">Contains a boolean value. True if device is online else false.</param>
        internal void SetOnline(bool online)
        {
            // In WinForms, disabling the UserControl also disables every child control, so the
            // whole page becomes read-only while online.
            if (online)
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }
        }
        /// <summary>
        /// Event occurs when button default is clicked and sets various fields to their default values.
        /// </summary>
        /// <param name="sender">Reference to the sender.</param>
        /// <param name="e">Passed by default, not used.</param>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            // If no DataManagement is registered under this key, the click does nothing.
            DataManagement dataManager = GlobalDataManager.GetEntry(guid + "DataManager") as DataManagement;
            if (dataManager != null)
            {
                ParameterData param;
                // Each default is copied as a control string from its P_Default parameter into the
                // live parameter, reusing param for both lookups.
                dataManager.GetParameterData("P_DefaultParity_ID", out param);
                string defaultValue = param.GetControlString();
                dataManager.GetParameterData("P_Parity_ID", out param);
                param.SetControlString(defaultValue);

                dataManager.GetParameterData("P_DefaultStopBit_ID", out param);
                defaultValue = param.GetControlString();
                dataManager.GetParameterData("P_StopBit_ID", out param);
                param.SetControlString(defaultValue);


                dataManager.GetParameterData("P_DefaultBaudrate_ID", out param);
                defaultValue = param.GetControlString();
                dataManager.GetParameterData("P_BaudRate_ID", out param);
                param.SetControlString(defaultValue);

                // Timeout, retry count and data bit mode get fixed literals instead of values from
                // P_Default parameters.
                dataManager.GetParameterData("P_Timeout_ID", out param);
                param.SetControlString("3000");

                dataManager.GetParameterData("P_RetryNb_ID", out param);
                param.SetControlString("0");

                dataManager.GetParameterData("P_DataBitMode_ID", out param);
                param.SetControlString("0");
                dataManager.GetParameterData("P_ComPort_ID", out param);
                // The com port is reset to the first listed port only when at least one port
                // exists; otherwise its value stays as it was.
                if (dataFilterComPort.EnumValues.Length > 0)
                {
                    param.SetControlString(dataFilterComPort.EnumValues[0]);
                }
            }
        }

        /// <summary>
        /// Event occurs when the value of the com port combobox is changed.
        /// </summary>
        /// <param name="sender">Reference to the sender.</param>
        /// <param name="e">Passed by default, not used.</param>
        /// <returns>Always returns null.</returns>
        private StatesOverride dcComboBoxComPort_OnControlEvent(object sender, EventArgs e)
        {
            // A new selection may need a new description; the unchanged-port check inside avoids a
            // repeated WMI query.
            UpdateComPortDescriptionLabel();
            return null;
        }

        private void UpdateComPortDescriptionLabel()
        {
            if (dcComboBoxComPort.Visible)
            {
                // The text is read from the first child of the first child of the dcComboBoxLabel,
                // so this relies on the order of that control's children.
                string currentComPort = dcComboBoxComPort.Controls[0].Controls[0].Text;

                // Skips the slow lookup when the port has not changed.
                if (!currentComPort.Equals(lastUsedComPort))
                {
                    try
                    {
                        ComPortDescription.Text = AdditionalComPortInfos(currentComPort);
                    }
                    catch (Exception) {
                        ComPortDescription.Text = "";
                    }

                    lastUsedComPort = currentComPort;
                }
            }
            else
            {
                ComPortDescription.Text = "";
                // Cleared so that showing the combo box again triggers a fresh lookup, even for
                // the same port.
                lastUsedComPort = "";
            }
        }
        private string AdditionalComPortInfos(String comPort)
        {
            string ComPortInfo = "";
            // Queries every Plug and Play entity through WMI and returns the first Caption in
            // which comPort is followed by a word boundary, or "" when none matches.
            using (var searcher = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity"))
            using (var entities = searcher.Get())
            {
                foreach (System.Management.ManagementObject queryObj in entities)
                {
                    try
                    {
                        // An entity whose Caption is null throws here, and the empty catch skips
                        // it.
                        string currentComPort = queryObj["Caption"].ToString(); 
                        // comPort is used as an unescaped, unanchored pattern. Example: "COM1"
                        // matches "USB Serial Port (COM1)" because ")" ends the word, but not
                        // "(COM10)", where "0" follows with no boundary.
                        bool checkIfCurrentComPortExists = System.Text.RegularExpressions.Regex.IsMatch(currentComPort, comPort + @"\b");
                        if (checkIfCurrentComPortExists)
                        {
                            ComPortInfo = currentComPort;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Each entity is disposed in the finally block, including the one matched
                        // just before the break.
                        queryObj.Dispose();
                    }
                }
            }
            return ComPortInfo;
        }
    }
}
