namespace JaldeMex.Gardera.ModbusCommDTM
{
    partial class WizardSerial_PanelBasic
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardSerial_PanelBasic));
            this.dcComboBoxComPort = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dcModbusSTIEConnectionType1 = new JaldeMex.DtmGuiLibrary.dcModbusSTIEConnectionType();
            this.tableLayoutBasic = new System.Windows.Forms.TableLayoutPanel();
            this.dcComboBoxGroupBaudrate = new JaldeMex.DtmGuiLibrary.dcComboBoxGroup();
            this.dcRadioButtonGroupStopbit = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.dcRadioButtonGroupParity = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.dcCheckBox1 = new JaldeMex.DtmGuiLibrary.dcCheckBox();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutBasic.SuspendLayout();
            this.groupBoxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // dcComboBoxComPort
            // 
            this.dcComboBoxComPort.CustomFilter = null;
            this.dcComboBoxComPort.EnableLabel = true;
            resources.ApplyResources(this.dcComboBoxComPort, "dcComboBoxComPort");
            this.dcComboBoxComPort.Name = "dcComboBoxComPort";
            this.dcComboBoxComPort.ParameterId = "P_ComPort_ID";
            this.dcComboBoxComPort.Postfix = ":";
            this.dcComboBoxComPort.Prefix = "";
            // 
            // dcModbusSTIEConnectionType1
            // 
            resources.ApplyResources(this.dcModbusSTIEConnectionType1, "dcModbusSTIEConnectionType1");
            this.dcModbusSTIEConnectionType1.CustomFilter = null;
            this.dcModbusSTIEConnectionType1.MinimumSize = new System.Drawing.Size(335, 81);
            this.dcModbusSTIEConnectionType1.Name = "dcModbusSTIEConnectionType1";
            this.dcModbusSTIEConnectionType1.ParameterId = "P_ScanConfiguration_ID";
            this.dcModbusSTIEConnectionType1.ParameterX = "P_FlagScanMode_ID";
            // 
            // tableLayoutBasic
            // 
            resources.ApplyResources(this.tableLayoutBasic, "tableLayoutBasic");
            this.tableLayoutBasic.Controls.Add(this.dcComboBoxGroupBaudrate, 0, 0);
            this.tableLayoutBasic.Controls.Add(this.dcRadioButtonGroupStopbit, 2, 0);
            this.tableLayoutBasic.Controls.Add(this.dcRadioButtonGroupParity, 1, 0);
            this.tableLayoutBasic.Name = "tableLayoutBasic";
            // 
            // dcComboBoxGroupBaudrate
            // 
            this.dcComboBoxGroupBaudrate.BackColor = System.Drawing.Color.Transparent;
            this.dcComboBoxGroupBaudrate.CustomFilter = null;
            resources.ApplyResources(this.dcComboBoxGroupBaudrate, "dcComboBoxGroupBaudrate");
            this.dcComboBoxGroupBaudrate.Name = "dcComboBoxGroupBaudrate";
            this.dcComboBoxGroupBaudrate.ParameterId = "P_BaudRate_ID";
            // 
            // dcRadioButtonGroupStopbit
            // 
            this.dcRadioButtonGroupStopbit.BackColor = System.Drawing.Color.Transparent;
            this.dcRadioButtonGroupStopbit.CustomFilter = null;
            resources.ApplyResources(this.dcRadioButtonGroupStopbit, "dcRadioButtonGroupStopbit");
            this.dcRadioButtonGroupStopbit.Name = "dcRadioButtonGroupStopbit";
            this.dcRadioButtonGroupStopbit.ParameterId = "P_StopBit_ID";
            // 
            // dcRadioButtonGroupParity
            // 
            this.dcRadioButtonGroupParity.BackColor = System.Drawing.Color.Transparent;
            this.dcRadioButtonGroupParity.CustomFilter = null;
            resources.ApplyResources(this.dcRadioButtonGroupParity, "dcRadioButtonGroupParity");
            this.dcRadioButtonGroupParity.Name = "dcRadioButtonGroupParity";
            this.dcRadioButtonGroupParity.ParameterId = "P_Parity_ID";
            // 
            // buttonDefault
            // 
            resources.ApplyResources(this.buttonDefault, "buttonDefault");
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.UseVisualStyleBackColor = true;
            // 
            // dcCheckBox1
            // 
            this.dcCheckBox1.CustomFilter = null;
            resources.ApplyResources(this.dcCheckBox1, "dcCheckBox1");
            this.dcCheckBox1.Name = "dcCheckBox1";
            this.dcCheckBox1.ParameterId = "P_FlagAutoAdapt_ID";
            // 
            // groupBoxParameters
            // 
            resources.ApplyResources(this.groupBoxParameters, "groupBoxParameters");
            this.groupBoxParameters.Controls.Add(this.tableLayoutBasic);
            this.groupBoxParameters.Controls.Add(this.buttonDefault);
            this.groupBoxParameters.Controls.Add(this.dcCheckBox1);
            this.groupBoxParameters.MinimumSize = new System.Drawing.Size(355, 172);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.TabStop = false;
            // 
            // WizardSerial_PanelBasic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxParameters);
            this.Controls.Add(this.dcModbusSTIEConnectionType1);
            this.Controls.Add(this.dcComboBoxComPort);
            this.Name = "WizardSerial_PanelBasic";
            this.tableLayoutBasic.ResumeLayout(false);
            this.groupBoxParameters.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutBasic;
        private System.Windows.Forms.GroupBox groupBoxParameters;
        public JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxComPort;
        public JaldeMex.DtmGuiLibrary.dcComboBoxGroup dcComboBoxGroupBaudrate;
        public JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupStopbit;
        public JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupParity;
        public System.Windows.Forms.Button buttonDefault;
        public JaldeMex.DtmGuiLibrary.dcModbusSTIEConnectionType dcModbusSTIEConnectionType1;
        public JaldeMex.DtmGuiLibrary.dcCheckBox dcCheckBox1;




    }
}
