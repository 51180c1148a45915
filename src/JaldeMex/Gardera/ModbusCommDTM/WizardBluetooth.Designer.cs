namespace JaldeMex.Gardera.ModbusCommDTM
{
    partial class WizardBluetooth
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardBluetooth));
            this.panelMain = new JaldeMex.Gardera.ModbusCommDTM.WizardBluetooth_Panel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panelMain);
            resources.ApplyResources(this.panel3, "panel3");
            // 
            // decriptionArea
            // 
            resources.ApplyResources(this.decriptionArea, "decriptionArea");
            // 
            // companyLogo
            // 
            resources.ApplyResources(this.companyLogo, "companyLogo");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.MinimumSize = new System.Drawing.Size(350, 200);
            this.panelMain.Name = "panelMain";
            // 
            // WizardBluetooth
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(351, 215);
            this.Name = "WizardBluetooth";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public WizardBluetooth_Panel panelMain;
    }
}
