namespace JaldeMex.Gardera.ModbusCommDTM
{
	partial class WizardRemoteGateway
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardRemoteGateway));
			this.panelMain = new WizardRemoteGateway_Panel();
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
			this.panelMain.Name = "panelMain";
			// 
			// WizardRemoteGateway
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MinimumSize = new System.Drawing.Size(351, 215);
			this.Name = "WizardRemoteGateway";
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

		private WizardRemoteGateway_Panel panelMain;
	}
}
