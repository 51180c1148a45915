/*
 * Builds the serial-connection wizard page. On construction it gets the Modbus serial DTM
 * interface and refreshes its modem list. It then shows the basic settings panel either alone or
 * nested in the tabbed advanced panel, depending on the P_FlagWizardAdvancedTab_ID parameter.
 * Lists read from DataManager parameters narrow the COM port and baudrate choices and are attached
 * as filters to the basic panel's controls. The auto-adapt checkbox enables or disables the
 * physical settings, the default button writes defaults into the parameters those controls are
 * bound to, and OK or Cancel closes the GUI with the matching result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using MBSLCOMMDTMLib;
using System.Reflection;
using System.Xml.Xsl;
using System.Resources;
using ToolLib;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    public class WizardSerial : DtmFormControl
    {
        /// <summary>
        /// Set by RetrieveDTMPointer at the start of Init; Init calls UpdateModemList on it right
        /// after, so it must be non-null before that call.
        /// </summary>
        private IModbusSLCommunicationDTM dtm;
        private WizardSerial_PanelBasic wizardSerial_PanelBasic1;
        private WizardSerial_PanelAdvanced wizardSerial_PanelAdvanced1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created with empty value arrays in InitializeComponent and filled in Init with the
        /// filtered COM port names; buttonDefault_Click picks its first entry as the default port.
        /// </summary>
        private DataFilterDynamicEnum dataFilterComPort;
        /// <summary>
        /// Filled in Init with the baudrate attribute of each SupportedBaudrate element found in
        /// the P_Config_ID parameter.
        /// </summary>
        private DataFilterDynamicEnum dataFilterBaudrate;
        private DataFilterSTIEScanAddress dataFilterSTIEScanAddress1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;

        #region constructor

        public WizardSerial()
            : this(null)
        {
        }

        /// <summary>
        /// InitializeComponent must run before Init, because Init writes into the filters and into
        /// panelMain, which it creates.
        /// </summary>
        public WizardSerial(IRuntime runtime)
            : base(runtime)
        {
            this.InitializeComponent();
            Init();
        }

        private void Init()
        {
            // indicate that this control is only used while creating a new device, but is not relevant
            // for upload to device or compare to device operations
            PreventFromUploadAndCompare = true;
            // Throws if the runtime's DTM interface is not an IModbusSLCommunicationDTM, so
            // construction stops before any panel is built.
            RetrieveDTMPointer();
            // Update ComPortList
            dtm.UpdateModemList();
            ParameterData value;
            DataManager.GetParameterData("P_FlagWizardAdvancedTab_ID", out value);
            String displayAdvancedTab = value.GetControlString();

            // Layout is suspended while the panel is created and added; ResumeLayout(false) below
            // resumes without forcing an immediate layout pass.
            this.SuspendLayout();
            this.wizardSerial_PanelBasic1 = new WizardSerial_PanelBasic();
            this.wizardSerial_PanelBasic1.Dock = DockStyle.Fill;
            this.wizardSerial_PanelBasic1.Location = new Point(0, 0);
            this.wizardSerial_PanelBasic1.Name = global::ModbusCommDTM.LocalizedLiterals.wizardSerial_PanelBasic1;
            this.wizardSerial_PanelBasic1.Size = new Size(370, 408);
            this.wizardSerial_PanelBasic1.TabIndex = 21;

            // The comparison is exact and case-sensitive. Only "True" selects the tabbed layout,
            // and any other value, such as "true", shows the basic panel alone.
            if (displayAdvancedTab.Equals("True"))
            {
                this.wizardSerial_PanelAdvanced1 = new WizardSerial_PanelAdvanced();
                this.wizardSerial_PanelAdvanced1.Dock = DockStyle.Fill;
                this.wizardSerial_PanelAdvanced1.Location = new Point(0, 0);
                this.wizardSerial_PanelAdvanced1.Name = global::ModbusCommDTM.LocalizedLiterals.wizardSerial_PanelAdvanced1;
                this.wizardSerial_PanelAdvanced1.Size = new Size(370, 408);
                this.wizardSerial_PanelAdvanced1.TabIndex = 21;
                // The basic panel moves into the advanced panel's Basic tab, so in this branch
                // panelMain holds only the advanced panel.
                this.wizardSerial_PanelAdvanced1.SetBasicPanel(this.wizardSerial_PanelBasic1);
                this.panelMain.Controls.Add(this.wizardSerial_PanelAdvanced1);
            }
            else
            {
                
                this.panelMain.Controls.Add(this.wizardSerial_PanelBasic1);
            }

            this.ResumeLayout(false);

            // filter the ComPort
            DataManager.GetParameterData("P_ComPortList_ID", out value);
            String comPortList = value.GetControlString();
            // get the list of COM port which do not have a bluetooth device
            string[] noBluetoothComPort = Tools.ExtractAttributeFromElementList(comPortList, "ComPort",
                "name", "bluetooth", "TRUE");
            // get the list of all COM ports
            string[] listContentComPort = Tools.ExtractAttributeFromElementList(comPortList,
                "ComPort", "name");
            // get the intersection of both list
            string[] listWithoutBluetooth = Tools.FilterStringArray(listContentComPort, noBluetoothComPort);
            // send filter settings to the ComPort filter
            dataFilterComPort.EnumValues = listWithoutBluetooth;
            // The same array serves as both the raw values and the displayed texts, so port names
            // are shown exactly as they appear in the list.
            dataFilterComPort.EnumMultilanguageValues = listWithoutBluetooth;


            // filter the baudrate

            // get the list of supported baudrate
            DataManager.GetParameterData("P_Config_ID", out value);
            String supportedBaudrateList = value.GetControlString();
            string[] baudrateList = Tools.ExtractAttributeFromElementList(supportedBaudrateList, "SupportedBaudrate",
                "baudrate");
            dataFilterBaudrate.EnumValues = baudrateList;
            dataFilterBaudrate.EnumMultilanguageValues = baudrateList;

            // put filters
            this.wizardSerial_PanelBasic1.dcComboBoxComPort.CustomFilter = dataFilterComPort;
            this.wizardSerial_PanelBasic1.dcComboBoxGroupBaudrate.CustomFilter = dataFilterBaudrate;
            // The STIE scan-address filter is used as created in InitializeComponent, with no
            // values filled in here.
            this.wizardSerial_PanelBasic1.dcModbusSTIEConnectionType1.CustomFilter = dataFilterSTIEScanAddress1;
            
            // update the controls with filtered value
            this.wizardSerial_PanelBasic1.dcComboBoxComPort.UpdateLanguage();
            this.wizardSerial_PanelBasic1.dcComboBoxGroupBaudrate.UpdateLanguage();

            // the modification of physical settings must activate / desactivate corresponding settings value
            this.wizardSerial_PanelBasic1.dcCheckBox1.OnControlEvent += new DtmControlEventHandler(dcCheckBoxAutoAdaptation_OnControlEvent);
            // The button sits on the basic panel, but its handler is here because it writes
            // DataManager parameters and reads this class's COM port filter.
            this.wizardSerial_PanelBasic1.buttonDefault.Click += new EventHandler(buttonDefault_Click);
            DataManager.GetParameterData("P_FlagPowerSuiteLight_ID", out value);
            String powerSuiteLightFlag = value.GetControlString();

            // The same exact "True" match applies: the light flag turns multimode off, and any
            // other value turns it on.
            if (powerSuiteLightFlag.Equals("True"))
            {
                this.wizardSerial_PanelBasic1.dcModbusSTIEConnectionType1.EnableMultimode(false);
            }
            else
            {
                this.wizardSerial_PanelBasic1.dcModbusSTIEConnectionType1.EnableMultimode(true);
            }
        }

        /// <summary>
        /// Get a pointer to the dtm which implement the dtm interface
        /// </summary>
        private void RetrieveDTMPointer()
        {
            this.dtm = RuntimeInterface.GetDtmInterface() as IModbusSLCommunicationDTM;
            if (dtm == null)
            {
                throw new Exception("Pointer to DTM could not be initalized");
            }
        }

        #endregion

        #region method

        private void ok_Click(object sender, EventArgs e)
        {
            CloseGui(DialogResult.OK);
        }

        private void cancle_Click(object sender, EventArgs e)
        {
            CloseGui(DialogResult.Cancel);
        }

        /// <summary>
        /// Manage the event from the group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private StatesOverride dcCheckBoxAutoAdaptation_OnControlEvent(Object sender, EventArgs e)
        {
            // This is a direct cast, so a sender that is not a CheckBox throws
            // InvalidCastException.
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                // desactivate all physical settings
                EnableSettings(false);
            }
            else
            {
                // reactive all physical settings
                EnableSettings(true);
            }
            return null;
        }

        /// <summary>
        /// Parity, stop bit, baudrate and the default button always share one enabled state; the
        /// COM port and scan-type controls are left as they are.
        /// </summary>
        private void EnableSettings(bool flag)
        {
            this.wizardSerial_PanelBasic1.dcRadioButtonGroupParity.Enabled = flag;
            this.wizardSerial_PanelBasic1.dcRadioButtonGroupStopbit.Enabled = flag;
            this.wizardSerial_PanelBasic1.dcComboBoxGroupBaudrate.Enabled = flag;
            this.wizardSerial_PanelBasic1.buttonDefault.Enabled = flag;
        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            ParameterData value;
            // Each default comes from its P_Default* parameter and goes into the parameter that
            // the matching basic-panel control is bound to: P_Parity_ID, P_StopBit_ID and
            // P_BaudRate_ID.
            DataManager.GetParameterData("P_DefaultParity_ID", out value);
            string defaultParity = value.GetControlString();            
            DataManager.GetParameterData("P_Parity_ID", out value);
            value.SetControlString(defaultParity);

            DataManager.GetParameterData("P_DefaultStopBit_ID", out value);
            string defaultStopBit = value.GetControlString();
            DataManager.GetParameterData("P_StopBit_ID", out value);
            value.SetControlString(defaultStopBit);

            DataManager.GetParameterData("P_DefaultBaudrate_ID", out value);
            string defaultBaud = value.GetControlString();
            DataManager.GetParameterData("P_BaudRate_ID", out value);
            value.SetControlString(defaultBaud);

            // Timeout, retry count and data-bit mode get fixed literals, not stored defaults. They
            // back the advanced-tab controls, yet they are written even when the tabbed layout is
            // not shown.
            DataManager.GetParameterData("P_Timeout_ID", out value);
            value.SetControlString("3000");
            DataManager.GetParameterData("P_RetryNb_ID", out value);
            value.SetControlString("0");
            DataManager.GetParameterData("P_DataBitMode_ID", out value);
            value.SetControlString("0");
            // The COM port is set to the first filtered entry; when the list is null or empty, the
            // current port is kept.
            string[] comPorts = this.dataFilterComPort.EnumValues;
            if (comPorts != null && comPorts.Length > 0)
            {
                DataManager.GetParameterData("P_ComPort_ID", out value);
                value.SetControlString(comPorts[0]);
            }
        }

        #endregion
        
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, so they are disposed together with
            // the control before base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardSerial));
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.dataFilterBaudrate = new DataFilterDynamicEnum(this.components);
            this.dataFilterSTIEScanAddress1 = new DataFilterSTIEScanAddress();
            this.dataFilterComPort = new DataFilterDynamicEnum(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.AccessibleDescription = null;
            this.panelButtons.AccessibleName = null;
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.BackgroundImage = null;
            this.panelButtons.Controls.Add(this.ok);
            this.panelButtons.Controls.Add(this.cancel);
            this.panelButtons.Font = null;
            this.panelButtons.Name = "panelButtons";
            // 
            // ok
            // 
            this.ok.AccessibleDescription = null;
            this.ok.AccessibleName = null;
            resources.ApplyResources(this.ok, "ok");
            this.ok.BackgroundImage = null;
            this.ok.Font = null;
            this.ok.Name = "ok";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.AccessibleDescription = null;
            this.cancel.AccessibleName = null;
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.BackgroundImage = null;
            this.cancel.Font = null;
            this.cancel.Name = "cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancle_Click);
            // 
            // dataFilterBaudrate
            // 
            this.dataFilterBaudrate.EnumMultilanguageValues = new string[0];
            this.dataFilterBaudrate.EnumValues = new string[0];
            // 
            // dataFilterComPort
            // 
            this.dataFilterComPort.EnumMultilanguageValues = new string[0];
            this.dataFilterComPort.EnumValues = new string[0];
            // 
            // panelMain
            // 
            this.panelMain.AccessibleDescription = null;
            this.panelMain.AccessibleName = null;
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.BackgroundImage = null;
            this.panelMain.Font = null;
            this.panelMain.Name = "panelMain";
            // 
            // WizardSerial
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelButtons);
            this.Font = null;
            this.Name = "WizardSerial";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created in InitializeComponent; Init adds exactly one child to it, either the advanced
        /// panel or the basic panel.
        /// </summary>
        protected System.Windows.Forms.Panel panelMain;

        #endregion
    }
}
