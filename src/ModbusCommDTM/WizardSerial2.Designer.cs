namespace ModbusCommDTM
{
    partial class WizardSerial2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ok = new System.Windows.Forms.Button();
            this.cancle = new System.Windows.Forms.Button();
            this.wizardSerial2_PanelBasic1 = new JaldeMex.Gardera.ModbusCommDTM.WizardSerial2_PanelBasic();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.wizardSerial2_PanelBasic1);
            this.panel3.Controls.Add(this.panelButtons);
            this.panel3.Size = new System.Drawing.Size(418, 349);
            // 
            // decriptionArea
            // 
            this.decriptionArea.Size = new System.Drawing.Size(198, 68);
            // 
            // companyLogo
            // 
            this.companyLogo.Location = new System.Drawing.Point(269, 0);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(418, 68);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.ok);
            this.panelButtons.Controls.Add(this.cancle);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 313);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(414, 32);
            this.panelButtons.TabIndex = 26;
            // 
            // ok
            // 
            this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ok.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ok.Location = new System.Drawing.Point(255, 3);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 0;
            this.ok.Text = "OK";
            this.ok.UseVisualStyleBackColor = true;
            // 
            // cancle
            // 
            this.cancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancle.Location = new System.Drawing.Point(336, 3);
            this.cancle.Name = "cancle";
            this.cancle.Size = new System.Drawing.Size(75, 23);
            this.cancle.TabIndex = 1;
            this.cancle.Text = "Cancel";
            this.cancle.UseVisualStyleBackColor = true;
            // 
            // wizardSerial2_PanelBasic1
            // 
            this.wizardSerial2_PanelBasic1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardSerial2_PanelBasic1.Location = new System.Drawing.Point(0, 0);
            this.wizardSerial2_PanelBasic1.MinimumSize = new System.Drawing.Size(348, 296);
            this.wizardSerial2_PanelBasic1.Name = "wizardSerial2_PanelBasic1";
            this.wizardSerial2_PanelBasic1.Size = new System.Drawing.Size(414, 313);
            this.wizardSerial2_PanelBasic1.TabIndex = 27;
            // 
            // WizardSerial2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WizardSerial2";
            this.Size = new System.Drawing.Size(418, 471);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Panel panelButtons;
        public System.Windows.Forms.Button ok;
        public System.Windows.Forms.Button cancle;
        private JaldeMex.Gardera.ModbusCommDTM.WizardSerial2_PanelBasic wizardSerial2_PanelBasic1;
    }
}
