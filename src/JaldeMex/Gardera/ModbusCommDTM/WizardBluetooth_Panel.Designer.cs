namespace JaldeMex.Gardera.ModbusCommDTM
{
    partial class WizardBluetooth_Panel
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardBluetooth_Panel));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dcComboBoxComPort = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dataFilterComPort = new DataFilterDynamicEnum(this.components);
            this.dcModbusSTIEConnectionType1 = new JaldeMex.DtmGuiLibrary.dcModbusSTIEConnectionType();
            this.dataFilterSTIEScanAddress1 = new DataFilterSTIEScanAddress();
            this.checkBoxManually = new System.Windows.Forms.CheckBox();
            this.dcComboBoxBluetooth = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dataFilterBluetooth = new DataFilterDynamicEnum(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ok = new System.Windows.Forms.Button();
            this.cancle = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.dcComboBoxComPort);
            this.groupBox1.Controls.Add(this.dcModbusSTIEConnectionType1);
            this.groupBox1.Controls.Add(this.checkBoxManually);
            this.groupBox1.Controls.Add(this.dcComboBoxBluetooth);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dcComboBoxComPort
            // 
            this.dcComboBoxComPort.AccessibleDescription = null;
            this.dcComboBoxComPort.AccessibleName = null;
            resources.ApplyResources(this.dcComboBoxComPort, "dcComboBoxComPort");
            this.dcComboBoxComPort.BackgroundImage = null;
            this.dcComboBoxComPort.CustomFilter = this.dataFilterComPort;
            this.dcComboBoxComPort.EnableLabel = true;
            this.dcComboBoxComPort.Font = null;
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
            this.dcModbusSTIEConnectionType1.AccessibleDescription = null;
            this.dcModbusSTIEConnectionType1.AccessibleName = null;
            resources.ApplyResources(this.dcModbusSTIEConnectionType1, "dcModbusSTIEConnectionType1");
            this.dcModbusSTIEConnectionType1.BackgroundImage = null;
            this.dcModbusSTIEConnectionType1.CustomFilter = this.dataFilterSTIEScanAddress1;
            this.dcModbusSTIEConnectionType1.Font = null;
            this.dcModbusSTIEConnectionType1.MinimumSize = new System.Drawing.Size(335, 81);
            this.dcModbusSTIEConnectionType1.Name = "dcModbusSTIEConnectionType1";
            this.dcModbusSTIEConnectionType1.ParameterId = "P_ScanConfiguration_ID";
            this.dcModbusSTIEConnectionType1.ParameterX = "P_FlagScanMode_ID";
            // 
            // checkBoxManually
            // 
            this.checkBoxManually.AccessibleDescription = null;
            this.checkBoxManually.AccessibleName = null;
            resources.ApplyResources(this.checkBoxManually, "checkBoxManually");
            this.checkBoxManually.BackgroundImage = null;
            this.checkBoxManually.Font = null;
            this.checkBoxManually.Name = "checkBoxManually";
            this.checkBoxManually.UseVisualStyleBackColor = true;
            this.checkBoxManually.CheckedChanged += new System.EventHandler(this.checkBoxManually_CheckedChanged);
            // 
            // dcComboBoxBluetooth
            // 
            this.dcComboBoxBluetooth.AccessibleDescription = null;
            this.dcComboBoxBluetooth.AccessibleName = null;
            resources.ApplyResources(this.dcComboBoxBluetooth, "dcComboBoxBluetooth");
            this.dcComboBoxBluetooth.BackgroundImage = null;
            this.dcComboBoxBluetooth.CustomFilter = this.dataFilterBluetooth;
            this.dcComboBoxBluetooth.EnableLabel = true;
            this.dcComboBoxBluetooth.Font = null;
            this.dcComboBoxBluetooth.Name = "dcComboBoxBluetooth";
            this.dcComboBoxBluetooth.ParameterId = "P_Bluetooth_ID";
            this.dcComboBoxBluetooth.Postfix = " COM Port:";
            this.dcComboBoxBluetooth.Prefix = "";
            // 
            // dataFilterBluetooth
            // 
            this.dataFilterBluetooth.EnumMultilanguageValues = new string[0];
            this.dataFilterBluetooth.EnumValues = new string[0];
            // 
            // panelButtons
            // 
            this.panelButtons.AccessibleDescription = null;
            this.panelButtons.AccessibleName = null;
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.BackgroundImage = null;
            this.panelButtons.Controls.Add(this.ok);
            this.panelButtons.Controls.Add(this.cancle);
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
            // 
            // cancle
            // 
            this.cancle.AccessibleDescription = null;
            this.cancle.AccessibleName = null;
            resources.ApplyResources(this.cancle, "cancle");
            this.cancle.BackgroundImage = null;
            this.cancle.Font = null;
            this.cancle.Name = "cancle";
            this.cancle.UseVisualStyleBackColor = true;
            // 
            // WizardBluetooth_Panel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(350, 200);
            this.Name = "WizardBluetooth_Panel";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxComPort;
        private DataFilterDynamicEnum dataFilterComPort;
        public System.Windows.Forms.CheckBox checkBoxManually;
        public JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxBluetooth;
        private DataFilterDynamicEnum dataFilterBluetooth;
        private System.Windows.Forms.Panel panelButtons;
        public System.Windows.Forms.Button ok;
        public System.Windows.Forms.Button cancle;
        public JaldeMex.DtmGuiLibrary.dcModbusSTIEConnectionType dcModbusSTIEConnectionType1;
        private DataFilterSTIEScanAddress dataFilterSTIEScanAddress1;
    }
}
