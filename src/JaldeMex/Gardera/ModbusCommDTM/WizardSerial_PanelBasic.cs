/*
 * User control with COM port, baudrate, parity, stop-bit, auto-adapt and scan-type controls.
 */
using System.Windows.Forms;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    public partial class WizardSerial_PanelBasic : UserControl
    {
        public WizardSerial_PanelBasic()
        {
            InitializeComponent();
        }
    }
}
