/*
 * Provides the WinForms user interface of a Modbus serial communication DTM. Construction runs the
 * designer setup and then Init. Init takes COM interfaces from the runtime and reads parameters
 * from DataManager to fill the configuration page. It publishes shared objects to
 * ToolLib.GlobalDataManager under keys prefixed with a per-instance GUID, hands that GUID to each
 * page, and removes the channel tab and any optional tabs that are not wanted. Frame messages
 * forward address-table changes to the pages, and a Ctrl+A key combination toggles debug logging
 * or the hidden channel tab. Dispose removes the GUID-keyed entries, re-enables DTM GUI functions
 * and releases the COM objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using JaldeMex.DtmGuiLibrary;
using ToolLib;
using LocalizedLiterals = ModbusCommDTM.LocalizedLiterals;
using MODBUS_SERIALCommChannel = MBSLCOMMDTMLib.IMODBUS_SERIALCommChannel;
using ModbusSLCommunicationDTM = MBSLCOMMDTMLib.IModbusSLCommunicationDTM;
using ModbusSLResources = ModbusCommDTM.Properties.Resources;


namespace JaldeMex.Gardera.ModbusCommDTM
{
    public class ModbusSL: StdDtmFormControl, IOnTheFlyLocalization
    {

        /// <summary>
        /// Set by RetrieveDtmPointer, which throws if it stays null, so Init and Dispose call into
        /// it without checking.
        /// </summary>
        private ModbusSLCommunicationDTM _dtm;
        /// <summary>
        /// Required like _dtm; RetrieveDtmPointer throws when the comm channel cannot be cast to
        /// this interface.
        /// </summary>
        private MODBUS_SERIALCommChannel _channel;
        /// <summary>
        /// Filled by an "as" cast, so it may be null without any error being raised.
        /// </summary>
        private Jigfdt.Fdt100.IFdtContainer _fdtContainer;
        private ISFDTTEMPLATE4Lib.IisFdtParameterHandler4 _paraHandler;
        /// <summary>
        /// Taken by casting the container, so it is null whenever _fdtContainer is null or lacks
        /// this interface; LogMessage checks for that.
        /// </summary>
        private Jigfdt.Fdt100.IDtmEvents _dtmEvents;
        /// <summary>
        /// A fresh value per instance, prepended to every instance-scoped GlobalDataManager key;
        /// pages receive it through their Init methods and Dispose removes all entries that start
        /// with it.
        /// </summary>
        private string _guid;
        private string _helpfilePath;
        /// <summary>
        /// Kept so that UpdateLanguage can reapply the help topic of the current tab after the
        /// language changes.
        /// </summary>
        private int _lastHelpFileState;
        /// <summary>
        /// Compared with 1 in the key handler to choose between a MessageBox and LogMessage.
        /// </summary>
        private int _isPrivateDialogEnabled; // 1 = Private, 0 = other client
        /// <summary>
        /// The address table page is initialized lazily, on the first selection of its tab only.
        /// </summary>
        private bool _isAddressTableInitialized;

        /// <summary>
        /// Key-state flags for the Ctrl+A+L and Ctrl+A+P combinations; KeyDown sets them and KeyUp
        /// clears them.
        /// </summary>
        private bool _bCtrl;
        private bool _bA;
        private bool _bL;
        private bool _bP;
        private bool _bChannelTabActive;
        /// <summary>
        /// True once ActivateChannelTab has created pageProcessChannelValidation1; the message
        /// handlers test it before touching that page.
        /// </summary>
        private bool _bChannelTabInitalized;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabConfiguration;
        private System.Windows.Forms.TabPage tabRuntime;
        private PageConfigurationSL pageConfigurationSL;
        private PageRuntime pageRuntime1;
        private System.Windows.Forms.TabPage tabAddressTable;
        private PageAddressTable2 pageAddressTable1;
        private System.Windows.Forms.TabPage tabScanRange;
        private PageScanRange pageScanRange1;
        private System.Windows.Forms.TabPage tabPageProcessChannel;
        /// <summary>
        /// Not created by InitializeComponent; it stays null until the channel tab is first
        /// activated.
        /// </summary>
        private global::ModbusCommDTM.PageProcessChannelValidation pageProcessChannelValidation1;
        


        #region Initialisation

        /// <summary>
        /// Chains to the runtime constructor with a null runtime.
        /// </summary>
        public ModbusSL()
            : this(null)
        {
        }

        /// <summary>
        /// InitializeComponent has to run first, because Init calls Init on pages it creates.
        /// </summary>
        public ModbusSL(IRuntime runtime)
            : base(runtime)
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            // Rest of initialization
            Init();
        }

        /// <summary>
        /// Reads parameters and publishes shared state. Only RetrieveDtmPointer can throw out of
        /// the constructor; everything after it runs inside a try block whose failures are shown in
        /// a message box.
        /// </summary>
        private void Init()
        {
            PreventFromUploadAndCompare = true;

            // A new GUID for every instance keeps the GlobalDataManager keys of several open
            // instances apart.
            _guid = Guid.NewGuid().ToString();

            // Called outside the try block, so a missing DTM or channel makes the constructor
            // throw instead of showing a message box.
            RetrieveDtmPointer();

            // The GUI-function disable that follows is undone by EnableGUIFunction(true) in
            // Dispose.
            _isPrivateDialogEnabled = _dtm.IsPrivateDialogEnabled();

            // Ensure no GUI-triggered modification can take place
            _dtm.EnableGUIFunction(false);

            ParameterData parameterData;

            try
            {
                // Collects the lists passed to pageConfigurationSL.Init under the keys ComPorts,
                // Baudrates, Modems and Bluetooth; ComPorts and Baudrates are missing if their
                // parameter read fails.
                var hashTable = new Hashtable();
                _dtm.UpdateModemList();

                //Get current ComPort parameter
                string currentComPort = string.Empty;
                // A null ErrorItem signals a successful read; on failure currentComPort stays
                // empty.
                ErrorItem errorItem = DataManager.GetParameterData("P_ComPort_ID", out parameterData);
                if (errorItem == null)
                {
                    currentComPort = parameterData.GetControlString();
                }

                //Get Comports
                string comportList = string.Empty;
                errorItem = DataManager.GetParameterData("P_ComPortList_ID", out parameterData);
                if (errorItem == null)
                {
                    comportList = parameterData.GetControlString();
                    // Modems and Bluetooth further down are also extracted from comportList, so
                    // they come from an empty string when this read fails.
                    string[] comPorts = (Tools.ExtractAttributeFromElementList((comportList), "ComPort", "name"));
                    //ComPort parameter will be appended if not already in ComPort list
                    comPorts = CheckAndAddCurrentComPortIfNotInside(comPorts, currentComPort);
                    // The merged, sorted list ensures that the configured port can be shown even
                    // when it is no longer in the detected list.
                    hashTable.Add("ComPorts", comPorts);
                }
                else
                {
                    ((ISFDTTEMPLATE4Lib.IisFdtActiveXContainer) _dtm).UserMessage(
                        "P_ComPortList_ID: " + errorItem.Message, LocalizedLiterals.Could_not_instantiate_parameter,
                        16u);
                }

                //Get Baudrates
                errorItem = DataManager.GetParameterData("P_Config_ID", out parameterData);
                if (errorItem == null)
                {
                    string configParameterList = parameterData.GetControlString();
                    // Supported baud rates come from the SupportedBaudrate elements of the
                    // P_Config_ID control string.
                    hashTable.Add("Baudrates", (Tools.ExtractAttributeFromElementList((configParameterList),
                        "SupportedBaudrate",
                        "baudrate")));
                }
                else
                {
                    ((ISFDTTEMPLATE4Lib.IisFdtActiveXContainer) _dtm).UserMessage(
                        "P_Config_ID: " + errorItem.Message, LocalizedLiterals.Could_not_instantiate_parameter,
                        16u);
                }

                //Get Modems
                hashTable.Add("Modems", (Tools.ExtractAttributeFromElementList((comportList), "Modem", "name")));
                //Get Bluetooth
                hashTable.Add("Bluetooth", (Tools.ExtractAttributeFromElementList((comportList), "ComPort", "name",
                    "bluetooth", "TRUE")));

                //Get HelpFile Path
                _helpfilePath = string.Empty;
                // This path is used as a prefix; InitHelpFile appends the localized help file name
                // to it.
                errorItem = DataManager.GetParameterData("P_InstallPath_ID", out parameterData);
                if (errorItem == null)
                {
                    _helpfilePath = parameterData.GetControlString();
                }
                // The configuration tab is selected at start-up, so its help topic is set first.
                InitHelpFile((int)eTabControl.eTabConfiguration);

                //Get Flag SkipAddressRangeCheck
                bool flagSkipAddressRangeCheck = false;
                errorItem = DataManager.GetParameterData("P_FlagSkipAddressRangeCheck_ID", out parameterData);
                if (errorItem == null)
                {
                    string status = parameterData.GetControlString();
                    // Only the exact, case-sensitive string "True" enables the flag; any other
                    // value, or a failed read, leaves it false.
                    if (status.Equals("True"))
                    {
                        flagSkipAddressRangeCheck = true;
                    }
                }
            
                //Get Flag SilentMode
                bool flagSilentMode = false;
                errorItem = DataManager.GetParameterData("P_FlagSilentMode_ID", out parameterData);
                if (errorItem == null)
                {
                    string silentMode = parameterData.GetControlString();
                    if (silentMode.Equals("True"))
                    {
                        flagSilentMode = true;
                    }
                }
            
                //Use ConfigurationSL as parameter switch for parameter visibility.
                pageConfigurationSL.Init(_guid, hashTable);
                
                //Push local ref for use in nested classes
                ToolLib.GlobalDataManager.SetEntry(_guid + "DTM", _dtm);
                // Instance-scoped entries: pages built with _guid look these objects up with the
                // same prefix.
                ToolLib.GlobalDataManager.SetEntry(_guid + "CommChannel", _channel);
                ToolLib.GlobalDataManager.SetEntry(_guid + "FdtContainer", _fdtContainer);
                ToolLib.GlobalDataManager.SetEntry(_guid + "DataManager", DataManager);
                ToolLib.GlobalDataManager.SetEntry(_guid + "ParaHandler", _paraHandler);
                ToolLib.GlobalDataManager.SetEntry(_guid + "IDtmEvents", _dtmEvents);
                ToolLib.GlobalDataManager.SetEntry(_guid + "PrivateDialog", _isPrivateDialogEnabled);
                ToolLib.GlobalDataManager.SetEntry(_guid + "P_FlagSilentMode_ID", flagSilentMode);
                // These two keys carry no _guid prefix, so they are not scoped to this instance
                // and are not matched by the prefix removal in Dispose.
                ToolLib.GlobalDataManager.SetEntry("PrivateDialog", _isPrivateDialogEnabled);
                ToolLib.GlobalDataManager.SetEntry("SkipAddressRangeCheck", flagSkipAddressRangeCheck);
               
                //Get Systemtag
                var parent = _dtm as ISFDTTEMPLATE4Lib.IisFdtBaseDTM;
                // The system tag is only available through the base DTM interface.
                if (parent != null)
                {
                    string systemtag = parent.GetSystemTag();
                    // The channel path is the system tag plus a fixed suffix; for example, the tag
                    // "Tag1" gives "Tag1/MODBUS_SERIALCommChannel".
                    string channelPath = systemtag + "/MODBUS_SERIALCommChannel";
                    ToolLib.GlobalDataManager.SetEntry(_guid + "ChannelPath", channelPath);
                    ToolLib.GlobalDataManager.SetEntry(_guid + "Systemtag", systemtag);
                }
                else
                {
                    // Thrown inside the try block, so the catch shows it, and the page inits,
                    // labels and tab removals below are skipped.
                    throw new InvalidCastException("Pointer to CoreDTM could not be initialized");
                }
                
                //Use Runtime as rukk tab for parameter visibility
                pageRuntime1.Init(_guid);
                // The runtime and scan range pages are initialized only after the
                // GlobalDataManager entries they look up by _guid exist.
                pageScanRange1.Init(_guid);

                labelDtmSpecificLine.Text = string.Empty;
                labelDeviceDescription.Text = _dtm.GetDTMVersion();
                labelDeviceNameAndType.Text = "Modbus Serial Communication DTM";

                //Remove Channel Tab if activator not given
                tabControl.Controls.Remove(tabPageProcessChannel);

                //Hide AddresstableTab if not really needed
                DataManager.GetParameterData("P_FlagHideAddressTable_ID",out parameterData);
                string hideAddresstable = parameterData.GetControlString();
                // The address table tab is removed only when P_FlagHideAddressTable_ID reads
                // exactly "False"; any other value keeps it.
                if (hideAddresstable.Equals("False"))
                {
                    tabControl.Controls.Remove(tabAddressTable);
                }

                //Hide ScanRanlgeTab if not really needed
                DataManager.GetParameterData("P_FlagScanTab_ID", out parameterData);
                string showScanTab = parameterData.GetControlString();
                // The scan range tab is removed when P_FlagScanTab_ID reads exactly "False".
                if (showScanTab.Equals("False"))
                {
                    tabControl.Controls.Remove(tabScanRange);
                }

            }
            catch (Exception exception)
            {
                // Any failure inside Init is only shown to the user, and the control keeps
                // whatever state was reached.
                MessageBox.Show(exception.Message);
            }
        }


        /// <summary>
        /// Returns a sorted port list that contains currentComPort. For example, {"COM3","COM1"}
        /// with "COM2" gives {"COM1","COM2","COM3"}. Sorting uses string comparison, so "COM10"
        /// comes before "COM2".
        /// </summary>
        private string[] CheckAndAddCurrentComPortIfNotInside(string[] comPorts, string currentComPort)
        {
            bool isCurrentInside = false;

            //Check if currentComPort is inside ComPorts
            foreach (string comPort in comPorts)
            {
                // The loop does not stop at the first match, but the outcome is the same.
                if (comPort.Equals(currentComPort))
                {
                    isCurrentInside = true;
                }
            }
            //If not, append it!
            if (!isCurrentInside)
            {
                // Builds a new array one element longer with the current port at the front; the
                // sort below moves it into place.
                string[] result = new string[comPorts.Length + 1];
                result[0] = currentComPort;
                for (int i = 0; i < comPorts.Length; i++)
                {
                    result[i + 1] = comPorts[i];
                }
                Array.Sort(result);
                return result;
            }
            else
            {
                // The caller's array is sorted in place and returned itself.
                Array.Sort(comPorts);
                return comPorts;
            }
        }


        /// <summary>
        ///   Initialisation of HelpFile, used to display different pages for different TabControl
        /// </summary>
        /// <param name="state">state is the tab's number in eTabControl.</param>
        private void InitHelpFile(int state)
        {
            string helpfile = _helpfilePath + LocalizedLiterals.HelpFile;
            // Recorded before the switch, so values that match no case are stored too.
            _lastHelpFileState = state;
            // A value that matches no case, such as -1 for the channel tab, leaves the current
            // help topic unchanged.
            switch ((eTabControl)state)
            {
                case eTabControl.eTabConfiguration:
                    SetHelpFile(helpfile, HelpNavigator.Topic, "MBDTM_D-SG-0027460.htm");
                    break;
                case eTabControl.eTabRuntime:
                    SetHelpFile(helpfile, HelpNavigator.Topic, "MBDTM_D-SG-0027465.htm");
                    break;
                case eTabControl.eTabAddressTable:
                    SetHelpFile(helpfile, HelpNavigator.Topic, "MBDTM_D-SG-0027466.htm");
                    break;
                case eTabControl.eTabScanTab:
                    SetHelpFile(helpfile, HelpNavigator.Topic, "MBDTM_D-SG-0027467.htm");
                    break;
            }

        }
        #endregion Initialisation


        #region Events
        /// <summary>
        /// Handles messages before the base class does; a dataDefault message enables or disables
        /// the default button of the configuration page. Any exception is swallowed, so the base
        /// handler always runs.
        /// </summary>
        public override bool IisFdtActiveX4_ActiveXMessage_Pre(object vMessage, object vData)
        {
            try
            {
                // The message code may arrive boxed as uint or int; any other type leaves msg at
                // 0, which matches no event.
                long msg = 0;
                
                // Resolve generic message code
                if (vMessage is uint)
                {
                    msg = (uint)vMessage;
                }
                if (vMessage is int)
                {
                    msg = (int)vMessage;
                }

                // Process important system events according to source type
                if (msg == (long)xAssetEvents.dataDefault)
                {
                    // vData must be a boxed bool here; a failed cast falls into the empty catch,
                    // and the button state stays unchanged.
                    bool enableDefault = (bool)vData;
                    if (enableDefault)
                    {
                        pageConfigurationSL.EnableDefaultButton(true);
                    }
                    else
                    {
                        pageConfigurationSL.EnableDefaultButton(false);
                    }

                }
            }
            catch
            {
            }
            return (base.IisFdtActiveX4_ActiveXMessage_Pre(vMessage, vData));
        }


        /// <summary>
        /// Runs the base handler first, then forwards access added, modified and deleted events as
        /// strings to the address table page, and to the validation page when present.
        /// </summary>
        public override void IisFdtActiveX4_ActiveXMessage(object vMessage, object vData)
        {
            // While the control is disposing, the message is not processed; Application.DoEvents
            // only pumps the pending window messages.
            if (!Disposing)
            {
                base.IisFdtActiveX4_ActiveXMessage(vMessage, vData);
                try
                {
                    long msg = 0;

                    // -- Resolve generic message code
                    if (vMessage is uint)
                    {
                        msg = (uint) vMessage;
                    }
                    if (vMessage is int)
                    {
                        msg = (int) vMessage;
                    }
                    // -- Process important system events according to source type       
                    switch (msg)
                    {
                        case (long) xAssetEvents.accessModified:
                            {
                                // vData must be a string for these cases; a cast failure is
                                // reported to the frame by the catch below.
                                string s = (string) vData;
                                // The validation page is updated only after ActivateChannelTab has
                                // created it and its own table reports being initialized;
                                // otherwise only the address table page receives the change.
                                pageAddressTable1.CoreSync_ChangeEntry(s);
                                if (_bChannelTabInitalized && pageProcessChannelValidation1.isTableInitialized) pageProcessChannelValidation1.ChangeEntry(s);
                            }
                            break;
                        case (long) xAssetEvents.accessAdded:
                            {
                                string s = (string) vData;
                                pageAddressTable1.CoreSync_AddEntry(s);
                                if (_bChannelTabInitalized && pageProcessChannelValidation1.isTableInitialized) pageProcessChannelValidation1.AddEntry(s);
                            }
                            break;
                        case (long) xAssetEvents.accessDeleted:
                            {
                                string s = (string) vData;
                                pageAddressTable1.CoreSync_RemoveEntry(s);
                                if (_bChannelTabInitalized && pageProcessChannelValidation1.isTableInitialized) pageProcessChannelValidation1.RemoveEntry(s);
                            }
                            break;
                    }
                }
                catch (Exception exception)
                {
                    // Errors go to the frame through LogMessage and are dropped if no event sink
                    // exists.
                    LogMessage(exception.Message);
                }
            }
            else
            {
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Gets the DTM interface from the runtime, then the parameter handler, container, event
        /// sink and channel from it. Only the DTM and channel are required; the others may stay
        /// null.
        /// </summary>
        private void RetrieveDtmPointer()
        {
            _dtm = RuntimeInterface.GetDtmInterface() as ModbusSLCommunicationDTM;
            if (_dtm != null)
            {
                _paraHandler = _dtm as ISFDTTEMPLATE4Lib.IisFdtParameterHandler4;
                _fdtContainer = _dtm.GetFDTContainer() as Jigfdt.Fdt100.IFdtContainer;
                // The event sink is the container object itself, cast to the events interface.
                _dtmEvents = _fdtContainer as Jigfdt.Fdt100.IDtmEvents;
                _channel = _dtm.GetCommChannel() as MODBUS_SERIALCommChannel;
            }

            if ((_dtm == null) || (_channel == null))
            {
                throw new Exception("Pointer to DTM could not be initalized");
            }
        }

        #region Capability

        /// <summary>
        /// Applies the runtime page, then the address table page; the first one to return false
        /// stops the chain, and base.ApplyChanges runs only when both succeed. Work done by the
        /// runtime page stays in place if the address table page then fails.
        /// </summary>
        public override bool ApplyChanges()
        {
            //Only process apply if all tabs process properly. Indexing is forced and not ideal, but works.
            if (pageRuntime1.Apply() == false)
            {
                return false;
            }
            if (pageAddressTable1.Apply() == false)
            {
                return false;
            }
            return base.ApplyChanges();
        }

        /// <summary>
        /// Going online first resets the connection parameters, then switches the configuration and
        /// address table pages to online mode.
        /// </summary>
        public override void OnlineStateChanged(bool online)
        {
            base.OnlineStateChanged(online);


            if (online)
            {
                ResetConfigParameters();
            }

            // The null test on pageConfigurationSL alone guards both page calls.
            if (pageConfigurationSL != null)
            {
                if (online)
                {
                    pageConfigurationSL.SetOnline(true);
                    pageAddressTable1.SetOnline(true);
                }
                else
                {
                    pageConfigurationSL.SetOnline(false);
                    pageAddressTable1.SetOnline(false);
                }
            }
        }

        /// <summary>
        /// For each changed parameter whose ID is in this list, the control string is set back to
        /// GetLastValueString(). For example, a changed P_BaudRate_ID is reverted, while changes to
        /// IDs outside the list are left alone.
        /// </summary>
        private void ResetConfigParameters()
        {
            string[] parameterIdArray =
                                        {
                                            "P_CommMode_ID",
                                            "P_ComPort_ID",
                                            "P_RemoteGatewayIP_ID",
                                            "P_Modem_ID",
                                            "P_PhoneNumber_ID",
                                            "P_Bluetooth_ID",
                                            "P_FlagAutoAdapt_ID",
                                            "P_BaudRate_ID",
                                            "P_StopBit_ID",
                                            "P_Parity_ID",
                                            "P_Timeout_ID",
                                            "P_RetryNb_ID",
                                            "P_DataBitMode_ID",
                                        };
            var parameterDatalist = new List<ParameterData>(DataManager.GetChangedParameterData());
            // The loop would do nothing on an empty list anyway; the count check only skips it.
            if (parameterDatalist.Count > 0)
            {
                foreach (ParameterData parameterData in parameterDatalist)
                {
                    for (int i = 0; i < parameterIdArray.Length; i++)
                    {
                        if (parameterData.ParameterID.Equals(parameterIdArray[i]))
                        {
                            parameterData.SetControlString(parameterData.GetLastValueString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Messages are sent to the frame's error output, or silently dropped when _dtmEvents is
        /// null.
        /// </summary>
        private void LogMessage(string message)
        {
            if (_dtmEvents != null)
            {
                _dtmEvents.OnErrorMessage("Systag", message);
            }
        }

        /// <summary>
        /// The GlobalDataManager entries are removed for both values of disposing, while the COM
        /// releases and component disposal run only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //cleanup the global manager entries of this instance
            ToolLib.GlobalDataManager.RemoveEntriesStartingWithId(_guid);
            
            if (disposing)
            {
                // Re-enables the DTM GUI functions that Init disabled.
                _dtm.EnableGUIFunction(true);

                // Release Channel
                Marshal.ReleaseComObject(_channel);

                // Release IDtmEvents
                try
                {
                    // _dtmEvents can be null, and Marshal.ReleaseComObject throws on null, so the
                    // exception is caught and ignored.
                    Marshal.ReleaseComObject(_dtmEvents);
                }
                catch (Exception)
                {}
  
                if (components != null)
                {
                    components.Dispose();
                }
            }


            base.Dispose(disposing);
        }
        #endregion

        #region ChannelTab Activator

        /// <summary>
        /// The flags build up over successive key presses. Ctrl, A and L together toggle the
        /// channel's debug mode, and Ctrl, A and P together toggle the channel tab. The flags are
        /// cleared when the keys are released or a toggle fires.
        /// </summary>
        private void tabControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                _bCtrl = true;
            }
            if (e.KeyCode == Keys.A)
            {
                _bA = true;
            }
            if (e.KeyCode == Keys.L)
            {
                _bL = true;
            }
            if (e.KeyCode == Keys.P)
            {
                _bP = true;
            }

            if (_bCtrl && _bA && _bL)
            {
                // This text remains only when no channel exists; otherwise it is replaced by the
                // localized activated or deactivated message.
                string message = "Internal error: CommChannel not defined";
                if (_channel != null)
                {
                    bool advLog = _channel.GetFlagDebugMode();
                    if (advLog)
                    {
                        _channel.SetFlagDebugMode(false);
                        message = LocalizedLiterals.Advanced_logging_has_been_deactivated;
                    }
                    else
                    {
                        _channel.SetFlagDebugMode(true);
                        message = LocalizedLiterals.Advanced_logging_has_been_activated;
                    }
                }
                // With the private dialog enabled the user sees a MessageBox; otherwise the text
                // goes to the frame log.
                if (_isPrivateDialogEnabled == 1) //Private
                {
                    MessageBox.Show(message);
                }
                else
                {
                    LogMessage(message);
                }
                _bCtrl = false;
                _bA = false;
                _bL = false;
            }
            // ActivateChannelTab clears all the key flags, so after the tab is activated here the
            // deactivation check below fails in the same call instead of undoing it at once.
            if (_bCtrl && _bA && _bP && !_bChannelTabActive)
            {
                if (_isPrivateDialogEnabled == 1) //Private
                {
                    MessageBox.Show("ChannelTab has been activated");
                }
                else
                {
                    LogMessage("ChannelTab has been activated");
                }
                ActivateChannelTab(true);
            }
            if (_bCtrl && _bA && _bP && _bChannelTabActive)
            {
                if (_isPrivateDialogEnabled == 1) //Private
                {
                    MessageBox.Show("ChannelTab has been deactivated");
                }
                else
                {
                    LogMessage("ChannelTab has been deactivated");
                }
                ActivateChannelTab(false);
            }
        }
        /// <summary>
        /// Releasing Ctrl, A, L or P clears that key's flag.
        /// </summary>
        private void tabControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                _bCtrl = false;
            }
            if (e.KeyCode == Keys.A)
            {
                _bA = false;
            }
            if (e.KeyCode == Keys.L)
            {
                _bL = false;
            }
            if (e.KeyCode == Keys.P)
            {
                _bP = false;
            }
        }

        /// <summary>
        /// The first activation builds the validation page and attaches it to the tab page; later
        /// activations reuse it. Each branch adds or removes the tab and clears all four key flags.
        /// </summary>
        private void ActivateChannelTab(bool active)
        {
            if (active)
            {
                if (!_bChannelTabInitalized)
                {
                    //Init method not used to avoid FDTtype issues. 
                    pageProcessChannelValidation1 = new global::ModbusCommDTM.PageProcessChannelValidation();

                    // 
                    // tabPage1
                    // 
                    var resources =
                        new System.ComponentModel.ComponentResourceManager(typeof (ModbusSL));
                    // The page is added to the tab page before resources are applied, so the
                    // "tabPage1" resource settings apply to the filled page.
                    tabPageProcessChannel.Controls.Add(pageProcessChannelValidation1);
                    resources.ApplyResources(tabPageProcessChannel, "tabPage1");
                    tabPageProcessChannel.Name = "tabPage1";
                    tabPageProcessChannel.UseVisualStyleBackColor = true;
                    // 
                    // pageProcessChannelValidation1
                    // 
                    resources.ApplyResources(pageProcessChannelValidation1, "pageProcessChannelValidation1");
                    pageProcessChannelValidation1.Name = "pageProcessChannelValidation1";
                    pageProcessChannelValidation1.Dock = DockStyle.Fill;

                    _bChannelTabInitalized = true;

                }
                //Add Tab
                tabControl.Controls.Add(tabPageProcessChannel);
                _bChannelTabActive = true;
                _bCtrl = false;
                _bA = false;
                _bL = false;
                _bP = false;
            }
            else
            {
                //Remove Channel Tab 
                tabControl.Controls.Remove(tabPageProcessChannel);
                _bChannelTabActive = false;
                _bCtrl = false;
                _bA = false;
                _bL = false;
                _bP = false;
            }
        }

        #endregion ChannelTab Activator

        /// <summary>
        /// Updates the help topic and initializes pages on first use. The index comes from a fixed
        /// array, so it does not depend on which tabs were removed: the runtime tab always gives 1,
        /// and the channel tab gives -1.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitHelpFile(Array.IndexOf(new[] { tabConfiguration, tabRuntime, tabAddressTable, tabScanRange }, tabControl.SelectedTab));

            if (tabControl.SelectedTab == tabAddressTable)
            {
                if (!_isAddressTableInitialized)
                {
                    // Asks the channel whether its address table exists, and passes that to the
                    // page's one-time Init.
                    bool isAvailable = _channel.IsAddressTableInitialized();
                    pageAddressTable1.Init(_guid, isAvailable, 1);
                    _isAddressTableInitialized = true;
                }
            }

            if (tabControl.SelectedTab == tabPageProcessChannel)
            {
                    // Unlike the address table page, this page's Init runs on every selection of
                    // its tab.
                    pageProcessChannelValidation1.Init(_guid);
            }
        }

        /// <summary>
        /// The help file name comes from LocalizedLiterals, so it is rebuilt for the stored tab
        /// after the base class updates the language.
        /// </summary>
        bool IOnTheFlyLocalization.UpdateLanguage()
        {
            bool retValue = base.UpdateLanguage();
            InitHelpFile(_lastHelpFileState);
            return retValue;
        }

        #region Designer Init

        /// <summary>
        /// Designer code. panel3, panel1 and the picture boxes come from the base class. All five
        /// tab pages are added here, including the channel tab, which Init then removes. Layout
        /// stays suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (ModbusSL));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabConfiguration = new System.Windows.Forms.TabPage();
            this.pageConfigurationSL = new PageConfigurationSL();
            this.tabRuntime = new System.Windows.Forms.TabPage();
            this.pageRuntime1 = new PageRuntime();
            this.tabAddressTable = new System.Windows.Forms.TabPage();
            this.pageAddressTable1 = new PageAddressTable2();
            this.tabScanRange = new System.Windows.Forms.TabPage();
            this.pageScanRange1 = new PageScanRange();
            this.tabPageProcessChannel = new System.Windows.Forms.TabPage();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabConfiguration.SuspendLayout();
            this.tabRuntime.SuspendLayout();
            this.tabAddressTable.SuspendLayout();
            this.tabScanRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl);
            resources.ApplyResources(this.panel3, "panel3");
            // 
            // decriptionArea
            // 
            resources.ApplyResources(this.decriptionArea, "decriptionArea");
            // 
            // devicePicture
            // 
            this.devicePicture.Image =
                ModbusSLResources.FDTLogo_ModbusSerial;
            resources.ApplyResources(this.devicePicture, "devicePicture");
            // 
            // companyLogo
            // 
            resources.ApplyResources(this.companyLogo, "companyLogo");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabConfiguration);
            this.tabControl.Controls.Add(this.tabRuntime);
            this.tabControl.Controls.Add(this.tabAddressTable);
            this.tabControl.Controls.Add(this.tabScanRange);
            this.tabControl.Controls.Add(this.tabPageProcessChannel);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.KeyUp +=
                new System.Windows.Forms.KeyEventHandler(this.tabControl_KeyUp);
            this.tabControl.SelectedIndexChanged +=
                new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.tabControl_KeyDown);
            // 
            // tabConfiguration
            // 
            this.tabConfiguration.Controls.Add(this.pageConfigurationSL);
            resources.ApplyResources(this.tabConfiguration, "tabConfiguration");
            this.tabConfiguration.Name = "tabConfiguration";
            this.tabConfiguration.UseVisualStyleBackColor = true;
            // 
            // pageConfigurationSL
            // 
            resources.ApplyResources(this.pageConfigurationSL, "pageConfigurationSL");
            this.pageConfigurationSL.Name = "pageConfigurationSL";
            // 
            // tabRuntime
            // 
            this.tabRuntime.Controls.Add(this.pageRuntime1);
            resources.ApplyResources(this.tabRuntime, "tabRuntime");
            this.tabRuntime.Name = "tabRuntime";
            this.tabRuntime.UseVisualStyleBackColor = true;
            // 
            // pageRuntime1
            // 
            resources.ApplyResources(this.pageRuntime1, "pageRuntime1");
            this.pageRuntime1.Name = "pageRuntime1";
            // 
            // tabAddressTable
            // 
            this.tabAddressTable.Controls.Add(this.pageAddressTable1);
            resources.ApplyResources(this.tabAddressTable, "tabAddressTable");
            this.tabAddressTable.Name = "tabAddressTable";
            this.tabAddressTable.UseVisualStyleBackColor = true;
            // 
            // pageAddressTable1
            // 
            resources.ApplyResources(this.pageAddressTable1, "pageAddressTable1");
            this.pageAddressTable1.Name = "pageAddressTable1";
            // 
            // tabScanRange
            // 
            resources.ApplyResources(this.tabScanRange, "tabScanRange");
            this.tabScanRange.Controls.Add(this.pageScanRange1);
            this.tabScanRange.Name = "tabScanRange";
            this.tabScanRange.UseVisualStyleBackColor = true;
            // 
            // pageScanRange1
            // 
            resources.ApplyResources(this.pageScanRange1, "pageScanRange1");
            this.pageScanRange1.Name = "pageScanRange1";
            // 
            // tabPageProcessChannel
            // 
            resources.ApplyResources(this.tabPageProcessChannel, "tabPageProcessChannel");
            this.tabPageProcessChannel.Name = "tabPageProcessChannel";
            this.tabPageProcessChannel.UseVisualStyleBackColor = true;
            // 
            // ModbusSL
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ModbusSL";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.decriptionArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabConfiguration.ResumeLayout(false);
            this.tabRuntime.ResumeLayout(false);
            this.tabAddressTable.ResumeLayout(false);
            this.tabScanRange.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion Events
    }
}
