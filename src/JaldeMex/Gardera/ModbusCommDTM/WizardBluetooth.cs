/*
 * Runs the Bluetooth connection dialog. On construction it hides the standard frame panels and
 * gets the DTM and its serial channel from the runtime. It then reads the COM port list parameter
 * and stores the full port list, the Bluetooth port list and the channel in GlobalDataManager
 * under keys that start with a fresh GUID. The embedded WizardBluetooth_Panel reads those entries
 * back in its Init, so every SetEntry must come before panelMain.Init. The panel's OK and Cancel
 * buttons close the GUI, and Dispose removes every entry under the GUID and releases the channel.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MBSLCOMMDTMLib;
using ModbusCommDTM;
using JaldeMex.DtmGuiLibrary;
using ToolLib;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    public partial class WizardBluetooth : StdDtmFormControl
    {
        private IModbusSLCommunicationDTM dtm = null;
        /// <summary>
        /// Stays null when GetCommChannel returns an object that lacks this interface; the panel
        /// and Dispose both check for null.
        /// </summary>
        private IMODBUS_SERIALCommChannel channel;
        /// <summary>
        /// A new key prefix for each dialog instance, so two open dialogs keep separate
        /// GlobalDataManager entries.
        /// </summary>
        private string guid;

        /// <summary>
        /// Unlike the parameterless WizardSerial2 constructor, this one chains to the runtime
        /// constructor, so Init and its DTM lookup run here too.
        /// </summary>
        public WizardBluetooth() : this(null) { }

        public WizardBluetooth(IRuntime runtime)
            : base(runtime)
        {
            // Must run before Init, which uses panelMain and its buttons.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            ShowBottomPanel(false);
            ShowStatusPanel(false);
            ShowTopPanel(false);
            this.PreventFromUploadAndCompare = true;

            guid = Guid.NewGuid().ToString();

            // Throws when no Modbus serial DTM is found, so dtm is non-null on the next line.
            RetrieveDTMPointer();
            dtm.UpdateModemList();
            panelMain.ok.Click += new EventHandler(ok_Click);
            panelMain.cancle.Click += new EventHandler(cancle_Click);

            ParameterData P_ComPortList_ID;

            ErrorItem err = DataManager.GetParameterData(Literal.P_ComPortList_ID, out P_ComPortList_ID);

            if (err == null)
            {
                string ComPortList_ID = P_ComPortList_ID.GetControlString();
                // Both calls read the same list text; the second also passes Literal.bluetooth and
                // Literal.TRUE as a filter, and its result goes to the separate Bluetooth key.
                GlobalDataManager.SetEntry(guid + Literal.ComPorts, Tools.ExtractAttributeFromElementList(ComPortList_ID, Literal.ComPort, Literal.name));
                GlobalDataManager.SetEntry(guid + Literal.Bluetooth, Tools.ExtractAttributeFromElementList(ComPortList_ID, Literal.ComPort, Literal.name, Literal.bluetooth, Literal.TRUE));
            }
            else
            {
                // 0x00 | 0x10 gives 0x10 as the flags for UserMessage. On this path no port lists
                // are stored before the panel's Init.
                uint mb_abort = 0x00000000;
                uint mb_icon_error = 0x00000010;
                dtm.UserMessage(Literal.P_ComPortList_ID + ": " + err.Message, Literal.Could_not_instantiate_parameter, (mb_abort | mb_icon_error));
            }

            //Check for SoMove Light, P_FlagPowerSuiteLight_ID
            ParameterData P_FlagPowerSuiteLight_ID;
            DataManager.GetParameterData(Literal.P_FlagPowerSuiteLight_ID, out P_FlagPowerSuiteLight_ID);
            string SoMoveLight = P_FlagPowerSuiteLight_ID.GetControlString();
            // String.Equals is ordinal and case-sensitive, so only the exact text "True" turns
            // multimode off; "true" or "TRUE" turn it on.
            if (SoMoveLight.Equals("True"))
                panelMain.dcModbusSTIEConnectionType1.EnableMultimode(false);
            else
                panelMain.dcModbusSTIEConnectionType1.EnableMultimode(true);




            // Stored even when null; the panel's "as" cast then gives null and it skips every
            // channel call.
            GlobalDataManager.SetEntry(guid + Literal.CommChannel, channel);
            panelMain.Init(guid);

        }

        private void RetrieveDTMPointer()
        {
            // The "as" cast gives null for an interface of the wrong type, which the check below
            // turns into an exception.
            dtm = RuntimeInterface.GetDtmInterface() as IModbusSLCommunicationDTM;
            if (dtm != null)
            {
                channel = dtm.GetCommChannel() as IMODBUS_SERIALCommChannel;
            }
            if (dtm == null)
            {
                throw new Exception(Literal.Pointer_to_DTM_could_not_be_initalized);
            }
        }

        void ok_Click(object sender, EventArgs e)
        {
            CloseGui(DialogResult.OK);
        }

        void cancle_Click(object sender, EventArgs e)
        {
            CloseGui(DialogResult.Cancel);
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                // Removes every key that starts with this instance's GUID, which covers all three
                // entries set in Init.
                GlobalDataManager.RemoveEntriesStartingWithId(guid);
                if (channel != null)
                    Marshal.ReleaseComObject(channel);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
