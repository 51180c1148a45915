namespace JaldeMex.Gardera.ModbusCommDTM
{
    partial class PageConfigurationSL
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageConfigurationSL));
            this.dcRadioButtonGroupParity = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.dcRadioButtonGroupStopbit = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.dcRadioButtonGroupDatabitMode = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.groupBoxGlobal = new System.Windows.Forms.GroupBox();
            this.dcComboBoxRetryNb = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dcTextBoxTimeout = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.dcCheckBoxAutoAdaptation = new JaldeMex.DtmGuiLibrary.dcCheckBox();
            this.groupBoxSerialLine = new System.Windows.Forms.GroupBox();
            this.dcComboBoxBluetooth = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dataFilterBluetooth = new JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum(this.components);
            this.dcComboBoxModem = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dataFilterModems = new JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum(this.components);
            this.dcTextBoxPhoneNumber = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.dataFilterNumber1 = new JaldeMex.DtmGuiLibrary.DataFilterNumber();
            this.dcTextBoxRemoteGatewayIP = new JaldeMex.DtmGuiLibrary.dcIPAddress();
            this.dcComboBoxCommMode = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dcComboBoxComPort = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dataFilterComPort = new JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum(this.components);
            this.groupBoxParameter = new System.Windows.Forms.GroupBox();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.dcComboBoxGroupBaudrate = new JaldeMex.DtmGuiLibrary.dcComboBoxGroup();
            this.dataFilterBaudrate = new JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum(this.components);
            this.ComPortDescription = new System.Windows.Forms.Label();
            this.groupBoxGlobal.SuspendLayout();
            this.groupBoxSerialLine.SuspendLayout();
            this.groupBoxParameter.SuspendLayout();
            this.SuspendLayout();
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
            // dcRadioButtonGroupStopbit
            // 
            this.dcRadioButtonGroupStopbit.BackColor = System.Drawing.Color.Transparent;
            this.dcRadioButtonGroupStopbit.CustomFilter = null;
            resources.ApplyResources(this.dcRadioButtonGroupStopbit, "dcRadioButtonGroupStopbit");
            this.dcRadioButtonGroupStopbit.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcRadioButtonGroupStopbit.Name = "dcRadioButtonGroupStopbit";
            this.dcRadioButtonGroupStopbit.ParameterId = "P_StopBit_ID";
            // 
            // dcRadioButtonGroupDatabitMode
            // 
            this.dcRadioButtonGroupDatabitMode.BackColor = System.Drawing.Color.Transparent;
            this.dcRadioButtonGroupDatabitMode.CustomFilter = null;
            resources.ApplyResources(this.dcRadioButtonGroupDatabitMode, "dcRadioButtonGroupDatabitMode");
            this.dcRadioButtonGroupDatabitMode.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcRadioButtonGroupDatabitMode.Name = "dcRadioButtonGroupDatabitMode";
            this.dcRadioButtonGroupDatabitMode.ParameterId = "P_DataBitMode_ID";
            // 
            // groupBoxGlobal
            // 
            this.groupBoxGlobal.Controls.Add(this.dcComboBoxRetryNb);
            this.groupBoxGlobal.Controls.Add(this.dcTextBoxTimeout);
            resources.ApplyResources(this.groupBoxGlobal, "groupBoxGlobal");
            this.groupBoxGlobal.Name = "groupBoxGlobal";
            this.groupBoxGlobal.TabStop = false;
            // 
            // dcComboBoxRetryNb
            // 
            this.dcComboBoxRetryNb.CustomFilter = null;
            this.dcComboBoxRetryNb.EnableLabel = true;
            resources.ApplyResources(this.dcComboBoxRetryNb, "dcComboBoxRetryNb");
            this.dcComboBoxRetryNb.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcComboBoxRetryNb.Name = "dcComboBoxRetryNb";
            this.dcComboBoxRetryNb.ParameterId = "P_RetryNb_ID";
            this.dcComboBoxRetryNb.Postfix = " :";
            this.dcComboBoxRetryNb.Prefix = "";
            // 
            // dcTextBoxTimeout
            // 
            this.dcTextBoxTimeout.ColumnStyleLabel = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F);
            this.dcTextBoxTimeout.CustomFilter = null;
            this.dcTextBoxTimeout.EnableLabel = true;
            this.dcTextBoxTimeout.EnableTextBox = true;
            this.dcTextBoxTimeout.EnableUnit = false;
            this.dcTextBoxTimeout.IconWidth = 21F;
            this.dcTextBoxTimeout.LabelWidth = 60F;
            resources.ApplyResources(this.dcTextBoxTimeout, "dcTextBoxTimeout");
            this.dcTextBoxTimeout.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcTextBoxTimeout.Multiline = false;
            this.dcTextBoxTimeout.Name = "dcTextBoxTimeout";
            this.dcTextBoxTimeout.ParameterId = "P_Timeout_ID";
            this.dcTextBoxTimeout.Postfix = " : ";
            this.dcTextBoxTimeout.Prefix = null;
            this.dcTextBoxTimeout.ReadOnly = false;
            this.dcTextBoxTimeout.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dcTextBoxTimeout.TextBoxWidth = 45F;
            this.dcTextBoxTimeout.UnitWidth = 0F;
            // 
            // dcCheckBoxAutoAdaptation
            // 
            this.dcCheckBoxAutoAdaptation.BackColor = System.Drawing.Color.Transparent;
            this.dcCheckBoxAutoAdaptation.CustomFilter = null;
            resources.ApplyResources(this.dcCheckBoxAutoAdaptation, "dcCheckBoxAutoAdaptation");
            this.dcCheckBoxAutoAdaptation.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcCheckBoxAutoAdaptation.Name = "dcCheckBoxAutoAdaptation";
            this.dcCheckBoxAutoAdaptation.ParameterId = "P_FlagAutoAdapt_ID";
            this.dcCheckBoxAutoAdaptation.OnControlEvent += new JaldeMex.DtmGuiLibrary.DtmControlEventHandler(this.dcCheckBoxAutoAdaptation_OnControlEvent);
            // 
            // groupBoxSerialLine
            // 
            this.groupBoxSerialLine.Controls.Add(this.ComPortDescription);
            this.groupBoxSerialLine.Controls.Add(this.dcComboBoxBluetooth);
            this.groupBoxSerialLine.Controls.Add(this.dcComboBoxModem);
            this.groupBoxSerialLine.Controls.Add(this.dcTextBoxPhoneNumber);
            this.groupBoxSerialLine.Controls.Add(this.dcTextBoxRemoteGatewayIP);
            this.groupBoxSerialLine.Controls.Add(this.dcComboBoxCommMode);
            this.groupBoxSerialLine.Controls.Add(this.dcComboBoxComPort);
            resources.ApplyResources(this.groupBoxSerialLine, "groupBoxSerialLine");
            this.groupBoxSerialLine.Name = "groupBoxSerialLine";
            this.groupBoxSerialLine.TabStop = false;
            // 
            // dcComboBoxBluetooth
            // 
            resources.ApplyResources(this.dcComboBoxBluetooth, "dcComboBoxBluetooth");
            this.dcComboBoxBluetooth.CustomFilter = this.dataFilterBluetooth;
            this.dcComboBoxBluetooth.EnableLabel = true;
            this.dcComboBoxBluetooth.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcComboBoxBluetooth.Name = "dcComboBoxBluetooth";
            this.dcComboBoxBluetooth.ParameterId = "P_Bluetooth_ID";
            this.dcComboBoxBluetooth.Postfix = " : ";
            this.dcComboBoxBluetooth.Prefix = null;
            // 
            // dataFilterBluetooth
            // 
            this.dataFilterBluetooth.EnumMultilanguageValues = new string[0];
            this.dataFilterBluetooth.EnumValues = new string[0];
            // 
            // dcComboBoxModem
            // 
            resources.ApplyResources(this.dcComboBoxModem, "dcComboBoxModem");
            this.dcComboBoxModem.CustomFilter = this.dataFilterModems;
            this.dcComboBoxModem.EnableLabel = false;
            this.dcComboBoxModem.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcComboBoxModem.Name = "dcComboBoxModem";
            this.dcComboBoxModem.ParameterId = "P_Modem_ID";
            this.dcComboBoxModem.Postfix = null;
            this.dcComboBoxModem.Prefix = null;
            // 
            // dataFilterModems
            // 
            this.dataFilterModems.EnumMultilanguageValues = new string[0];
            this.dataFilterModems.EnumValues = new string[0];
            // 
            // dcTextBoxPhoneNumber
            // 
            resources.ApplyResources(this.dcTextBoxPhoneNumber, "dcTextBoxPhoneNumber");
            this.dcTextBoxPhoneNumber.ColumnStyleLabel = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F);
            this.dcTextBoxPhoneNumber.CustomFilter = this.dataFilterNumber1;
            this.dcTextBoxPhoneNumber.EnableLabel = true;
            this.dcTextBoxPhoneNumber.EnableTextBox = true;
            this.dcTextBoxPhoneNumber.EnableUnit = false;
            this.dcTextBoxPhoneNumber.IconWidth = 21F;
            this.dcTextBoxPhoneNumber.LabelWidth = 45F;
            this.dcTextBoxPhoneNumber.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcTextBoxPhoneNumber.Multiline = false;
            this.dcTextBoxPhoneNumber.Name = "dcTextBoxPhoneNumber";
            this.dcTextBoxPhoneNumber.ParameterId = "P_PhoneNumber_ID";
            this.dcTextBoxPhoneNumber.Postfix = " : ";
            this.dcTextBoxPhoneNumber.Prefix = null;
            this.dcTextBoxPhoneNumber.ReadOnly = false;
            this.dcTextBoxPhoneNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dcTextBoxPhoneNumber.TextBoxWidth = 45F;
            this.dcTextBoxPhoneNumber.UnitWidth = 0F;
            // 
            // dcTextBoxRemoteGatewayIP
            // 
            resources.ApplyResources(this.dcTextBoxRemoteGatewayIP, "dcTextBoxRemoteGatewayIP");
            this.dcTextBoxRemoteGatewayIP.ColumnStyleLabel = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F);
            this.dcTextBoxRemoteGatewayIP.CustomFilter = null;
            this.dcTextBoxRemoteGatewayIP.EnableLabel = true;
            this.dcTextBoxRemoteGatewayIP.EnableTextBox = true;
            this.dcTextBoxRemoteGatewayIP.IconWidth = 21F;
            this.dcTextBoxRemoteGatewayIP.LabelWidth = 45F;
            this.dcTextBoxRemoteGatewayIP.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcTextBoxRemoteGatewayIP.Name = "dcTextBoxRemoteGatewayIP";
            this.dcTextBoxRemoteGatewayIP.ParameterId = "P_RemoteGatewayIP_ID";
            this.dcTextBoxRemoteGatewayIP.Postfix = " : ";
            this.dcTextBoxRemoteGatewayIP.Prefix = null;
            this.dcTextBoxRemoteGatewayIP.ReadOnly = false;
            this.dcTextBoxRemoteGatewayIP.TextBoxWidth = 45F;
            this.dcTextBoxRemoteGatewayIP.UnitWidth = 0F;
            // 
            // dcComboBoxCommMode
            // 
            this.dcComboBoxCommMode.CustomFilter = null;
            this.dcComboBoxCommMode.EnableLabel = false;
            resources.ApplyResources(this.dcComboBoxCommMode, "dcComboBoxCommMode");
            this.dcComboBoxCommMode.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcComboBoxCommMode.Name = "dcComboBoxCommMode";
            this.dcComboBoxCommMode.ParameterId = "P_CommMode_ID";
            this.dcComboBoxCommMode.Postfix = null;
            this.dcComboBoxCommMode.Prefix = null;
            this.dcComboBoxCommMode.OnControlEvent += new JaldeMex.DtmGuiLibrary.DtmControlEventHandler(this.dcComboBoxCommMode_OnControlEvent);
            // 
            // dcComboBoxComPort
            // 
            resources.ApplyResources(this.dcComboBoxComPort, "dcComboBoxComPort");
            this.dcComboBoxComPort.BackColor = System.Drawing.Color.Transparent;
            this.dcComboBoxComPort.CustomFilter = this.dataFilterComPort;
            this.dcComboBoxComPort.EnableLabel = true;
            this.dcComboBoxComPort.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcComboBoxComPort.Name = "dcComboBoxComPort";
            this.dcComboBoxComPort.ParameterId = "P_ComPort_ID";
            this.dcComboBoxComPort.Postfix = " : ";
            this.dcComboBoxComPort.Prefix = null;
            this.dcComboBoxComPort.OnControlEvent += new JaldeMex.DtmGuiLibrary.DtmControlEventHandler(this.dcComboBoxComPort_OnControlEvent);
            // 
            // dataFilterComPort
            // 
            this.dataFilterComPort.EnumMultilanguageValues = new string[0];
            this.dataFilterComPort.EnumValues = new string[0];
            // 
            // groupBoxParameter
            // 
            this.groupBoxParameter.Controls.Add(this.buttonDefault);
            this.groupBoxParameter.Controls.Add(this.dcCheckBoxAutoAdaptation);
            this.groupBoxParameter.Controls.Add(this.dcRadioButtonGroupParity);
            this.groupBoxParameter.Controls.Add(this.dcRadioButtonGroupStopbit);
            this.groupBoxParameter.Controls.Add(this.dcComboBoxGroupBaudrate);
            this.groupBoxParameter.Controls.Add(this.dcRadioButtonGroupDatabitMode);
            this.groupBoxParameter.Controls.Add(this.groupBoxGlobal);
            resources.ApplyResources(this.groupBoxParameter, "groupBoxParameter");
            this.groupBoxParameter.Name = "groupBoxParameter";
            this.groupBoxParameter.TabStop = false;
            // 
            // buttonDefault
            // 
            resources.ApplyResources(this.buttonDefault, "buttonDefault");
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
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
            // ComPortDescription
            // 
            resources.ApplyResources(this.ComPortDescription, "ComPortDescription");
            this.ComPortDescription.Name = "ComPortDescription";
            // 
            // PageConfigurationSL
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxParameter);
            this.Controls.Add(this.groupBoxSerialLine);
            this.DoubleBuffered = true;
            this.Name = "PageConfigurationSL";
            this.groupBoxGlobal.ResumeLayout(false);
            this.groupBoxSerialLine.ResumeLayout(false);
            this.groupBoxSerialLine.PerformLayout();
            this.groupBoxParameter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupParity;
        private JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupStopbit;
        private JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupDatabitMode;
        private System.Windows.Forms.GroupBox groupBoxGlobal;
        private JaldeMex.DtmGuiLibrary.dcComboBoxGroup dcComboBoxGroupBaudrate;
        private JaldeMex.DtmGuiLibrary.dcCheckBox dcCheckBoxAutoAdaptation;
        private System.Windows.Forms.GroupBox groupBoxSerialLine;
        private JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxComPort;
        private System.Windows.Forms.GroupBox groupBoxParameter;
        private System.Windows.Forms.Button buttonDefault;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxTimeout;
        private JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxCommMode;
        private JaldeMex.DtmGuiLibrary.dcIPAddress dcTextBoxRemoteGatewayIP;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxPhoneNumber;
        private JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxModem;
        private JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum dataFilterModems;
        private JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum dataFilterBluetooth;
        private JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum dataFilterComPort;
        private JaldeMex.Gardera.ModbusCommDTM.DataFilterDynamicEnum dataFilterBaudrate;
        private JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxBluetooth;
        private JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxRetryNb;
        private JaldeMex.DtmGuiLibrary.DataFilterNumber dataFilterNumber1;
        private System.Windows.Forms.Label ComPortDescription;
    }
}
