/*
 * Basic page of the serial connection wizard, with COM port, baud rate, parity and stop bit
 * controls plus a scan configuration control. Init must run first: it stores the guid, fills the
 * COM port and baud-rate filters from ToolLib.GlobalDataManager, and decides whether multimode is
 * enabled. buttonDefault_Click later uses the stored guid to find the DataManagement instance and
 * write default values into the parameters. Checking the auto-adaptation box disables the manual
 * settings and the default button; unchecking it re-enables them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using System.Resources;

namespace JaldeMex.Gardera.ModbusCommDTM
{
	public class WizardSerial2_PanelBasic : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Set by Init; buttonDefault_Click builds its global-data keys from it.
        /// </summary>
        private string guid;
        private System.ComponentModel.IContainer components = null;

        public WizardSerial2_PanelBasic() : base()
        {
            InitializeComponent();
        }

        internal void Init(string aGuid)
        {
            guid = aGuid;

            // The same port list serves as both the values and the displayed texts; the
            // UpdateLanguage calls at the end let the combo boxes pick up the new lists.
            dataFilterComPort.EnumValues = (string[])ToolLib.GlobalDataManager.GetEntry(aGuid + "ComPorts");
            dataFilterComPort.EnumMultilanguageValues = (string[])ToolLib.GlobalDataManager.GetEntry(aGuid + "ComPorts");

            dataFilterBaudrate.EnumValues = (string[])ToolLib.GlobalDataManager.GetEntry(aGuid + "Baudrates");
            dataFilterBaudrate.EnumMultilanguageValues = (string[])ToolLib.GlobalDataManager.GetEntry(aGuid + "Baudrates");

            // Unboxing a missing entry throws, so "SoMoveLight" must exist for this guid;
            // multimode is enabled only when it is false.
            bool isLightEdition = (bool)ToolLib.GlobalDataManager.GetEntry(aGuid + "SoMoveLight");
            if (isLightEdition == false)
            {
                dcModbusSTIEConnectionType1.EnableMultimode(true);
            }
            dcComboBoxComPort.UpdateLanguage();
            dcComboBoxGroupBaudrate.UpdateLanguage();
        }

        /// <summary>
        /// Event if Autoadaptation has been changed
        /// </summary>
        /// <param name="sender">dtmControl that has sent the event</param>
        /// <param name="e">arguments of the event</param>
        private JaldeMex.DtmGuiLibrary.StatesOverride dcCheckBoxAutoAdaptation_OnControlEvent(object sender, EventArgs e)
        {
            CheckBox ctrl = sender as CheckBox;
            // A sender that is not a CheckBox counts as unchecked and enables the settings.
            if (ctrl != null && ctrl.Checked)
            {
                EnableSettings(false);
            }
            else
            {
                EnableSettings(true);
            }

            return null;
        }

        /// <summary>
        /// Covers parity, stop bit, baud rate and the default button only; the COM port and scan
        /// controls stay usable.
        /// </summary>
        private void EnableSettings(bool flag)
        {
            dcRadioButtonGroupParity.Enabled = flag;
            dcRadioButtonGroupStopbit.Enabled = flag;
            dcComboBoxGroupBaudrate.Enabled = flag;
            buttonDefault.Enabled = flag;
        }

	    private void buttonDefault_Click(object sender, EventArgs e)
		{
            DataManagement dataManager = ToolLib.GlobalDataManager.GetEntry(guid + "DataManager") as DataManagement;
            ParameterData paraData;
            string value;
            // paraData is reused: each default is read into value before the matching live
            // parameter is fetched, so swapping a pair would copy the value the wrong way.
            if (dataManager != null)
            {
                dataManager.GetParameterData("P_DefaultParity_ID", out paraData);
                value = paraData.GetControlString();
                dataManager.GetParameterData("P_Parity_ID", out paraData);
                paraData.SetControlString(value);
                dataManager.GetParameterData("P_DefaultStopBit_ID", out paraData);
                value = paraData.GetControlString();
                dataManager.GetParameterData("P_StopBit_ID", out paraData);
                paraData.SetControlString(value);
                dataManager.GetParameterData("P_DefaultBaudrate_ID", out paraData);
                value = paraData.GetControlString();
                dataManager.GetParameterData("P_BaudRate_ID", out paraData);
                paraData.SetControlString(value);
                // Timeout, retry count and data bit mode get fixed strings instead of stored
                // defaults.
                dataManager.GetParameterData("P_Timeout_ID", out paraData);
                paraData.SetControlString("3000");
                dataManager.GetParameterData("P_RetryNb_ID", out paraData);
                paraData.SetControlString("0");
                dataManager.GetParameterData("P_DataBitMode_ID", out paraData);
                paraData.SetControlString("0");
                dataManager.GetParameterData("P_ComPort_ID", out paraData);
                string[] comports = (string[])ToolLib.GlobalDataManager.GetEntry(guid + "ComPorts");

                // The first listed port becomes the default; with an empty list the COM port
                // parameter keeps its value.
                if (comports.Length > 0)
                {
                    paraData.SetControlString(comports[0]);
                }
            }
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
		
	    private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardSerial2_PanelBasic));
            this.dcComboBoxComPort = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dataFilterComPort = new JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum(this.components);
            this.dcModbusSTIEConnectionType1 = new JaldeMex.DtmGuiLibrary.dcModbusSTIEConnectionType();
            this.tableLayoutBasic = new System.Windows.Forms.TableLayoutPanel();
            this.dcComboBoxGroupBaudrate = new JaldeMex.DtmGuiLibrary.dcComboBoxGroup();
            this.dataFilterBaudrate = new JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum(this.components);
            this.dcRadioButtonGroupStopbit = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.dcRadioButtonGroupParity = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.dcCheckBox1 = new JaldeMex.DtmGuiLibrary.dcCheckBox();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.dataFilterSTIEScanAddress1 = new JaldeMex.Gardera.ModbusCommDTM.DataFilterSTIEScanAddress();
            this.tableLayoutBasic.SuspendLayout();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // dcComboBoxComPort
            // 
            this.dcComboBoxComPort.CustomFilter = this.dataFilterComPort;
            this.dcComboBoxComPort.EnableLabel = true;
            resources.ApplyResources(this.dcComboBoxComPort, "dcComboBoxComPort");
            this.dcComboBoxComPort.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcComboBoxComPort.Name = "dcComboBoxComPort";
            this.dcComboBoxComPort.ParameterId = "P_ComPort_ID";
            this.dcComboBoxComPort.Postfix = ":";
            this.dcComboBoxComPort.Prefix = "";
            // 
            // dataFilterComPort
            // 
            this.dataFilterComPort.EnumMultilanguageValues = new string[0];
            this.dataFilterComPort.EnumValues = new string[0];
            // 
            // dcModbusSTIEConnectionType1
            // 
            resources.ApplyResources(this.dcModbusSTIEConnectionType1, "dcModbusSTIEConnectionType1");
            this.dcModbusSTIEConnectionType1.CustomFilter = this.dataFilterSTIEScanAddress1;
            this.dcModbusSTIEConnectionType1.MinimumSize = new System.Drawing.Size(335, 81);
            this.dcModbusSTIEConnectionType1.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcModbusSTIEConnectionType1.Name = "dcModbusSTIEConnectionType1";
            this.dcModbusSTIEConnectionType1.ParameterId = "P_ScanConfiguration_ID";
            this.dcModbusSTIEConnectionType1.ParameterX = "P_FlagScanMode_ID";
            // 
            // tableLayoutBasic
            // 
            this.tableLayoutBasic.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            resources.ApplyResources(this.tableLayoutBasic, "tableLayoutBasic");
            this.tableLayoutBasic.Controls.Add(this.dcComboBoxGroupBaudrate, 0, 0);
            this.tableLayoutBasic.Controls.Add(this.dcRadioButtonGroupStopbit, 2, 0);
            this.tableLayoutBasic.Controls.Add(this.dcRadioButtonGroupParity, 1, 0);
            this.tableLayoutBasic.Name = "tableLayoutBasic";
            // 
            // dcComboBoxGroupBaudrate
            // 
            this.dcComboBoxGroupBaudrate.BackColor = System.Drawing.Color.Transparent;
            this.dcComboBoxGroupBaudrate.CustomFilter = this.dataFilterBaudrate;
            resources.ApplyResources(this.dcComboBoxGroupBaudrate, "dcComboBoxGroupBaudrate");
            this.dcComboBoxGroupBaudrate.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcComboBoxGroupBaudrate.Name = "dcComboBoxGroupBaudrate";
            this.dcComboBoxGroupBaudrate.ParameterId = "P_BaudRate_ID";
            // 
            // dataFilterBaudrate
            // 
            this.dataFilterBaudrate.EnumMultilanguageValues = new string[0];
            this.dataFilterBaudrate.EnumValues = new string[0];
            // 
            // dcRadioButtonGroupStopbit
            // 
            this.dcRadioButtonGroupStopbit.BackColor = System.Drawing.Color.Transparent;
            this.dcRadioButtonGroupStopbit.CustomFilter = null;
            resources.ApplyResources(this.dcRadioButtonGroupStopbit, "dcRadioButtonGroupStopbit");
            this.dcRadioButtonGroupStopbit.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcRadioButtonGroupStopbit.Name = "dcRadioButtonGroupStopbit";
            this.dcRadioButtonGroupStopbit.ParameterId = "P_StopBit_ID";
            // 
            // dcRadioButtonGroupParity
            // 
            this.dcRadioButtonGroupParity.BackColor = System.Drawing.Color.Transparent;
            this.dcRadioButtonGroupParity.CustomFilter = null;
            resources.ApplyResources(this.dcRadioButtonGroupParity, "dcRadioButtonGroupParity");
            this.dcRadioButtonGroupParity.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcRadioButtonGroupParity.Name = "dcRadioButtonGroupParity";
            this.dcRadioButtonGroupParity.ParameterId = "P_Parity_ID";
            // 
            // buttonDefault
            // 
            resources.ApplyResources(this.buttonDefault, "buttonDefault");
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // dcCheckBox1
            // 
            this.dcCheckBox1.CustomFilter = null;
            resources.ApplyResources(this.dcCheckBox1, "dcCheckBox1");
            this.dcCheckBox1.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcCheckBox1.Name = "dcCheckBox1";
            this.dcCheckBox1.ParameterId = "P_FlagAutoAdapt_ID";
            this.dcCheckBox1.OnControlEvent += new JaldeMex.DtmGuiLibrary.DtmControlEventHandler(this.dcCheckBoxAutoAdaptation_OnControlEvent);
            // 
            // groupBoxParameters
            // 
            resources.ApplyResources(this.groupBoxParameters, "groupBoxParameters");
            this.groupBoxParameters.Controls.Add(this.tableLayoutBasic);
            this.groupBoxParameters.Controls.Add(this.buttonDefault);
            this.groupBoxParameters.Controls.Add(this.dcCheckBox1);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.TabStop = false;
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxParameters);
            this.Controls.Add(this.dcModbusSTIEConnectionType1);
            this.Controls.Add(this.dcComboBoxComPort);
            this.MinimumSize = new System.Drawing.Size(348, 296);
            this.Name = "WizardSerial2_PanelBasic";
            this.tableLayoutBasic.ResumeLayout(false);
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		#region Designer variables
		private System.Windows.Forms.GroupBox groupBoxParameters;
		/// <summary>
		/// Public so code outside the panel can reach these controls.
		/// </summary>
		public JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxComPort;
		public JaldeMex.DtmGuiLibrary.dcComboBoxGroup dcComboBoxGroupBaudrate;
		public JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupStopbit;
		public JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupParity;
		public System.Windows.Forms.Button buttonDefault;
		public JaldeMex.DtmGuiLibrary.dcModbusSTIEConnectionType dcModbusSTIEConnectionType1;
		public JaldeMex.DtmGuiLibrary.dcCheckBox dcCheckBox1;
	    private System.Windows.Forms.TableLayoutPanel tableLayoutBasic;
        private DataFilterDynamicEnum dataFilterComPort;
        private DataFilterDynamicEnum dataFilterBaudrate;
        private Gardera.ModbusCommDTM.DataFilterSTIEScanAddress dataFilterSTIEScanAddress1;
		#endregion
    }
}
