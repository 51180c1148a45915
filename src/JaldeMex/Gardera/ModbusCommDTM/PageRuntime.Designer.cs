namespace JaldeMex.Gardera.ModbusCommDTM
{
    partial class PageRuntime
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRuntime));
            this.groupBoxCounters = new System.Windows.Forms.GroupBox();
            this.dcTextBoxSent = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.dcTextBoxReceived = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.dcTextBoxExceptions = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.dcTextBoxTimeouts = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxLogging = new System.Windows.Forms.GroupBox();
            this.dcComboBoxLogMode = new JaldeMex.DtmGuiLibrary.dcComboBoxLabel();
            this.dcTextBoxLogFile = new JaldeMex.DtmGuiLibrary.dcTextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.dcRadioButtonGroupLogContent = new JaldeMex.DtmGuiLibrary.dcRadioButtonGroup();
            this.groupBoxCounters.SuspendLayout();
            this.groupBoxLogging.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCounters
            // 
            this.groupBoxCounters.Controls.Add(this.dcTextBoxSent);
            this.groupBoxCounters.Controls.Add(this.dcTextBoxReceived);
            this.groupBoxCounters.Controls.Add(this.dcTextBoxExceptions);
            this.groupBoxCounters.Controls.Add(this.dcTextBoxTimeouts);
            this.groupBoxCounters.Controls.Add(this.buttonReset);
            resources.ApplyResources(this.groupBoxCounters, "groupBoxCounters");
            this.groupBoxCounters.Name = "groupBoxCounters";
            this.groupBoxCounters.TabStop = false;
            // 
            // dcTextBoxSent
            // 
            resources.ApplyResources(this.dcTextBoxSent, "dcTextBoxSent");
            this.dcTextBoxSent.Name = "dcTextBoxSent";
            this.dcTextBoxSent.ParameterId = "P_NbMsgSent_ID";
            this.dcTextBoxSent.Postfix = " : ";
            this.dcTextBoxSent.ReadOnly = true;
            this.dcTextBoxSent.LabelWidth = 60F;
            this.dcTextBoxSent.TextBoxWidth = 30F;
            // 
            // dcTextBoxReceived
            // 
            resources.ApplyResources(this.dcTextBoxReceived, "dcTextBoxReceived");
            this.dcTextBoxReceived.Name = "dcTextBoxReceived";
            this.dcTextBoxReceived.ParameterId = "P_NbMsgRecv_ID";
            this.dcTextBoxReceived.Postfix = " : ";
            this.dcTextBoxReceived.ReadOnly = true;
            this.dcTextBoxReceived.LabelWidth = 60F;
            this.dcTextBoxReceived.TextBoxWidth = 30F;
            // 
            // dcTextBoxExceptions
            // 
            resources.ApplyResources(this.dcTextBoxExceptions, "dcTextBoxExceptions");
            this.dcTextBoxExceptions.Name = "dcTextBoxExceptions";
            this.dcTextBoxExceptions.ParameterId = "P_NbExcept_ID";
            this.dcTextBoxExceptions.Postfix = " : ";
            this.dcTextBoxExceptions.ReadOnly = true;
            this.dcTextBoxExceptions.LabelWidth = 60F;
            this.dcTextBoxExceptions.TextBoxWidth = 30F;
            // 
            // dcTextBoxTimeouts
            // 
            resources.ApplyResources(this.dcTextBoxTimeouts, "dcTextBoxTimeouts");
            this.dcTextBoxTimeouts.Name = "dcTextBoxTimeouts";
            this.dcTextBoxTimeouts.ParameterId = "P_NbExceptTimeout_ID";
            this.dcTextBoxTimeouts.Postfix = " : ";
            this.dcTextBoxTimeouts.ReadOnly = true;
            this.dcTextBoxTimeouts.LabelWidth = 60F;
            this.dcTextBoxTimeouts.TextBoxWidth = 30F;
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // groupBoxLogging
            // 
            this.groupBoxLogging.Controls.Add(this.dcComboBoxLogMode);
            this.groupBoxLogging.Controls.Add(this.dcTextBoxLogFile);
            this.groupBoxLogging.Controls.Add(this.buttonBrowse);
            this.groupBoxLogging.Controls.Add(this.dcRadioButtonGroupLogContent);
            resources.ApplyResources(this.groupBoxLogging, "groupBoxLogging");
            this.groupBoxLogging.Name = "groupBoxLogging";
            this.groupBoxLogging.TabStop = false;
            // 
            // dcComboBoxLogMode
            // 
            resources.ApplyResources(this.dcComboBoxLogMode, "dcComboBoxLogMode");
            this.dcComboBoxLogMode.Name = "dcComboBoxLogMode";
            this.dcComboBoxLogMode.ParameterId = "P_LogMode_ID";
            this.dcComboBoxLogMode.Postfix = " : ";
            // 
            // dcTextBoxLogFile
            // 
            resources.ApplyResources(this.dcTextBoxLogFile, "dcTextBoxLogFile");
            this.dcTextBoxLogFile.Name = "dcTextBoxLogFile";
            this.dcTextBoxLogFile.ParameterId = "P_LogFile_ID";
            this.dcTextBoxLogFile.Postfix = " : ";
            this.dcTextBoxLogFile.LabelWidth = 30F;
            this.dcTextBoxLogFile.TextBoxWidth = 70F;
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // dcRadioButtonGroupLogContent
            // 
            resources.ApplyResources(this.dcRadioButtonGroupLogContent, "dcRadioButtonGroupLogContent");
            this.dcRadioButtonGroupLogContent.Name = "dcRadioButtonGroupLogContent";
            this.dcRadioButtonGroupLogContent.ParameterId = "P_LogContent_ID";
            // 
            // PageRuntime
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLogging);
            this.Controls.Add(this.groupBoxCounters);
            this.Name = "PageRuntime";
            this.groupBoxCounters.ResumeLayout(false);
            this.groupBoxLogging.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCounters;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxSent;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxReceived;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxExceptions;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxTimeouts;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.GroupBox groupBoxLogging;
        private JaldeMex.DtmGuiLibrary.dcComboBoxLabel dcComboBoxLogMode;
        private JaldeMex.DtmGuiLibrary.dcTextBox dcTextBoxLogFile;
        private System.Windows.Forms.Button buttonBrowse;
        private JaldeMex.DtmGuiLibrary.dcRadioButtonGroup dcRadioButtonGroupLogContent;
    }
}
