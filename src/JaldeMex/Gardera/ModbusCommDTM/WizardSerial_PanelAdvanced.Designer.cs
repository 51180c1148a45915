namespace JaldeMex.Gardera.ModbusCommDTM
{
    partial class WizardSerial_PanelAdvanced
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardSerial_PanelAdvanced));
            this.tabControlSTIE = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.tableLayoutAdvanced = new System.Windows.Forms.TableLayoutPanel();
            this.dcRadioButtonMode = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.groupBoxGlobal = new System.Windows.Forms.GroupBox();
            this.dcComboBoxRetry = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dcTextBoxTimeout = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.tabControlSTIE.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.tableLayoutAdvanced.SuspendLayout();
            this.groupBoxGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSTIE
            // 
            this.tabControlSTIE.Controls.Add(this.tabPageBasic);
            this.tabControlSTIE.Controls.Add(this.tabPageAdvanced);
            resources.ApplyResources(this.tabControlSTIE, "tabControlSTIE");
            this.tabControlSTIE.Name = "tabControlSTIE";
            this.tabControlSTIE.SelectedIndex = 0;
            // 
            // tabPageBasic
            // 
            resources.ApplyResources(this.tabPageBasic, "tabPageBasic");
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // tabPageAdvanced
            // 
            resources.ApplyResources(this.tabPageAdvanced, "tabPageAdvanced");
            this.tabPageAdvanced.Controls.Add(this.tableLayoutAdvanced);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // tableLayoutAdvanced
            // 
            resources.ApplyResources(this.tableLayoutAdvanced, "tableLayoutAdvanced");
            this.tableLayoutAdvanced.Controls.Add(this.dcRadioButtonMode, 0, 0);
            this.tableLayoutAdvanced.Controls.Add(this.groupBoxGlobal, 1, 0);
            this.tableLayoutAdvanced.MinimumSize = new System.Drawing.Size(340, 80);
            this.tableLayoutAdvanced.Name = "tableLayoutAdvanced";
            // 
            // dcRadioButtonMode
            // 
            this.dcRadioButtonMode.CustomFilter = null;
            resources.ApplyResources(this.dcRadioButtonMode, "dcRadioButtonMode");
            this.dcRadioButtonMode.IconStatus = null;
            this.dcRadioButtonMode.Name = "dcRadioButtonMode";
            this.dcRadioButtonMode.ParameterId = "P_DataBitMode_ID";
            // 
            // groupBoxGlobal
            // 
            this.groupBoxGlobal.Controls.Add(this.dcComboBoxRetry);
            this.groupBoxGlobal.Controls.Add(this.dcTextBoxTimeout);
            resources.ApplyResources(this.groupBoxGlobal, "groupBoxGlobal");
            this.groupBoxGlobal.Name = "groupBoxGlobal";
            this.groupBoxGlobal.TabStop = false;
            // 
            // dcComboBoxRetry
            // 
            this.dcComboBoxRetry.CustomFilter = null;
            this.dcComboBoxRetry.EnableLabel = true;
            resources.ApplyResources(this.dcComboBoxRetry, "dcComboBoxRetry");
            this.dcComboBoxRetry.IconStatus = null;
            this.dcComboBoxRetry.Name = "dcComboBoxRetry";
            this.dcComboBoxRetry.ParameterId = "P_RetryNb_ID";
            this.dcComboBoxRetry.Postfix = " :";
            this.dcComboBoxRetry.Prefix = "";
            // 
            // dcTextBoxTimeout
            // 
            resources.ApplyResources(this.dcTextBoxTimeout, "dcTextBoxTimeout");
            this.dcTextBoxTimeout.ColumnStyleLabel = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F);
            this.dcTextBoxTimeout.CustomFilter = null;
            this.dcTextBoxTimeout.EnableLabel = true;
            this.dcTextBoxTimeout.EnableTextBox = true;
            this.dcTextBoxTimeout.EnableUnit = false;
            this.dcTextBoxTimeout.IconStatus = null;
            this.dcTextBoxTimeout.IconWidth = 21F;
            this.dcTextBoxTimeout.LabelWidth = 45F;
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
            // WizardSerial_PanelAdvanced
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlSTIE);
            this.Name = "WizardSerial_PanelAdvanced";
            this.tabControlSTIE.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.tableLayoutAdvanced.ResumeLayout(false);
            this.groupBoxGlobal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControlSTIE;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.TabPage tabPageAdvanced;
        private System.Windows.Forms.TableLayoutPanel tableLayoutAdvanced;
        private JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonMode;
        private System.Windows.Forms.GroupBox groupBoxGlobal;
        private JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxRetry;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxTimeout;




    }
}
