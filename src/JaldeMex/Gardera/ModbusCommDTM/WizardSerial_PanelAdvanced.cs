/*
 * Hosts a caller-supplied panel on its Basic tab, next to an Advanced tab holding the timeout,
 * retry and data-bit-mode controls.
 */
using System.Windows.Forms;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    public partial class WizardSerial_PanelAdvanced : UserControl
    {
        public WizardSerial_PanelAdvanced()
        {
            InitializeComponent();
        }

        internal void SetBasicPanel(UserControl panel)
        {
            // Clearing and re-adding both tabs keeps Basic first and Advanced second.
            this.tabControlSTIE.Controls.Clear();
            this.tabControlSTIE.Controls.Add(this.tabPageBasic);
            this.tabControlSTIE.Controls.Add(this.tabPageAdvanced);
            this.tabPageBasic.Controls.Add(panel);
        }   
    }
}
