/*
 * Wizard panel for a remote gateway that hosts an IP address control bound to
 * P_RemoteGatewayIP_ID, a scan configuration control using the STIE scan-address filter, and OK
 * and Cancel buttons that are public so the hosting form can wire their clicks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    public class WizardRemoteGateway_Panel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public WizardRemoteGateway_Panel()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only left-aligns the IP control's label text; the cast throws InvalidCastException if
        /// that label is not a Label.
        /// </summary>
        internal void Init(string guid)
        {
            ((Label)dcIPAddress1.Label).TextAlign = ContentAlignment.MiddleLeft;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardRemoteGateway_Panel));
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ok = new System.Windows.Forms.Button();
            this.cancle = new System.Windows.Forms.Button();
            this.dcIPAddress1 = new JaldeMex.DtmGuiLibrary.dcIPAddress();
            this.dcModbusSTIEConnectionType21 = new JaldeMex.DtmGuiLibrary.dcModbusSTIEConnectionType2();
            this.dataFilterSTIEScanAddress1 = new Gardera.ModbusCommDTM.DataFilterSTIEScanAddress();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.ok);
            this.panelButtons.Controls.Add(this.cancle);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.Name = "ok";
            this.ok.UseVisualStyleBackColor = true;
            // 
            // cancle
            // 
            resources.ApplyResources(this.cancle, "cancle");
            this.cancle.Name = "cancle";
            this.cancle.UseVisualStyleBackColor = true;
            // 
            // dcIPAddress1
            // 
            resources.ApplyResources(this.dcIPAddress1, "dcIPAddress1");
            this.dcIPAddress1.ColumnStyleLabel = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F);
            this.dcIPAddress1.CustomFilter = null;
            this.dcIPAddress1.EnableLabel = true;
            this.dcIPAddress1.EnableTextBox = true;
            this.dcIPAddress1.IconWidth = 21F;
            this.dcIPAddress1.LabelWidth = 50F;
            this.dcIPAddress1.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcIPAddress1.Name = "dcIPAddress1";
            this.dcIPAddress1.ParameterId = "P_RemoteGatewayIP_ID";
            this.dcIPAddress1.Postfix = " :";
            this.dcIPAddress1.Prefix = null;
            this.dcIPAddress1.ReadOnly = false;
            this.dcIPAddress1.TextBoxWidth = 100F;
            this.dcIPAddress1.UnitWidth = 20F;
            // 
            // dcModbusSTIEConnectionType21
            // 
            resources.ApplyResources(this.dcModbusSTIEConnectionType21, "dcModbusSTIEConnectionType21");
            this.dcModbusSTIEConnectionType21.CustomFilter = this.dataFilterSTIEScanAddress1;
            this.dcModbusSTIEConnectionType21.MinimumSize = new System.Drawing.Size(335, 81);
            this.dcModbusSTIEConnectionType21.MonitoringRefreshTime = System.TimeSpan.Parse("00:00:00");
            this.dcModbusSTIEConnectionType21.Name = "dcModbusSTIEConnectionType21";
            this.dcModbusSTIEConnectionType21.ParameterId = "P_ScanConfiguration_ID";
            // 
            // WizardRemoteGateway_Panel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dcIPAddress1);
            this.Controls.Add(this.dcModbusSTIEConnectionType21);
            this.Controls.Add(this.panelButtons);
            this.Name = "WizardRemoteGateway_Panel";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Designer Variablen

        private Panel panelButtons;
        public Button ok;
        public Button cancle;
        private Gardera.ModbusCommDTM.DataFilterSTIEScanAddress dataFilterSTIEScanAddress1;
        private dcIPAddress dcIPAddress1;
        private dcModbusSTIEConnectionType2 dcModbusSTIEConnectionType21;

        #endregion  
    }
}
