/*
 * Runs the serial connection wizard page. It hides the standard frame panels, gets the DTM and its
 * serial channel, and reads the COM port list, configuration and light-edition parameters. From
 * these it builds the values it stores under GUID-prefixed GlobalDataManager keys for
 * WizardSerial2_PanelBasic, whose Init runs last. OK and Cancel close the GUI, and Dispose removes
 * the entries and releases the channel.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MBSLCOMMDTMLib;
using JaldeMex.DtmGuiLibrary;
using JaldeMex.Gardera.ModbusCommDTM;
using ToolLib;

namespace ModbusCommDTM
{
    public partial class WizardSerial2 : StdDtmFormControl
    {
        private IModbusSLCommunicationDTM dtm = null;
        private IMODBUS_SERIALCommChannel channel;
        private string guid;

        /// <summary>
        /// Only lays out controls. Init does not run, so there is no DTM lookup, no button handlers
        /// and no guid.
        /// </summary>
        public WizardSerial2()
        {
            InitializeComponent();
        }


        public WizardSerial2(IRuntime runtime)
            : base(runtime)
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {

            ShowBottomPanel(false);
            ShowStatusPanel(false);
            ShowTopPanel(false);
            this.PreventFromUploadAndCompare = true; //Prevents parameter upload and compare

            guid = Guid.NewGuid().ToString();

            // Throws when no Modbus serial DTM is found, so dtm is non-null for UpdateModemList.
            RetrieveDTMPointer();
            dtm.UpdateModemList();
            ok.Click +=new EventHandler(ok_Click);
            cancle.Click += new EventHandler(cancle_Click);
            ParameterData P_FlagWizardAdvancedTab_ID;
            DataManager.GetParameterData(Literal.P_FlagWizardAdvancedTab_ID, out P_FlagWizardAdvancedTab_ID);
            P_FlagWizardAdvancedTab_ID.GetControlString();

            ParameterData P_ComPortList_ID;
            DataManager.GetParameterData(Literal.P_ComPortList_ID, out P_ComPortList_ID);
            string ComPortList_ID = P_ComPortList_ID.GetControlString();

            // Both lists come from the same list text; the Bluetooth call adds the bluetooth/TRUE
            // filter arguments.
            string[] Bluetooth = ToolLib.Tools.ExtractAttributeFromElementList(ComPortList_ID, Literal.ComPort, Literal.name, Literal.bluetooth, Literal.TRUE);
            string[] ComPorts = ToolLib.Tools.ExtractAttributeFromElementList(ComPortList_ID, Literal.ComPort, Literal.name);
            // The full list and the Bluetooth list are passed to FilterStringArray, and its result
            // is stored under the ComPorts key.
            string[] ComPorts_NoBluetooth = ToolLib.Tools.FilterStringArray(ComPorts, Bluetooth);

            ParameterData p_Config;
            DataManager.GetParameterData(Literal.P_Config_ID, out p_Config);
            string config = p_Config.GetControlString();
            // Collects the baudrate attribute values of SupportedBaudrate elements in the
            // configuration text.
            string[] SupBaudList = ToolLib.Tools.ExtractAttributeFromElementList(config, Literal.SupportedBaudrate, Literal.baudrate);

            ParameterData P_FlagPowerSuiteLight_ID;
            DataManager.GetParameterData(Literal.P_FlagPowerSuiteLight_ID, out P_FlagPowerSuiteLight_ID);
            string SoMoveLight = P_FlagPowerSuiteLight_ID.GetControlString();
            bool isLightEdition = false;
            // Ordinal, case-sensitive comparison: only exactly "True" marks the light edition.
            if (SoMoveLight.Equals("True"))
                isLightEdition = true;

            GlobalDataManager.SetEntry(guid + Literal.ComPorts, ComPorts_NoBluetooth);
            GlobalDataManager.SetEntry(guid + Literal.Baudrates, SupBaudList);

            // Stored even when null, as in WizardBluetooth.
            GlobalDataManager.SetEntry(guid + Literal.CommChannel, channel);
            GlobalDataManager.SetEntry(guid + Literal.SoMoveLight, isLightEdition);

            GlobalDataManager.SetEntry(guid + Literal.DataManager, DataManager);

            // Must come after every SetEntry above, since the panel reads these keys during its
            // Init.
            wizardSerial2_PanelBasic1.Init(guid);
        }

        private void RetrieveDTMPointer()
        {
            dtm = RuntimeInterface.GetDtmInterface() as IModbusSLCommunicationDTM;
            if (dtm != null)
            {
                channel = dtm.GetCommChannel() as IMODBUS_SERIALCommChannel;
            }
            if (dtm == null)
            {
                throw new System.Exception(Literal.Pointer_to_DTM_could_not_be_initalized);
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
                // Removes every entry whose key starts with this instance's GUID, covering all
                // five set in Init.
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
