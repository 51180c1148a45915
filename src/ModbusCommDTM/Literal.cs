/*
 * Holds the string constants used across the Modbus serial DTM code. They include parameter IDs
 * for DataManager.GetParameterData, names passed to ToolLib.Tools.ExtractAttributeFromElementList,
 * suffixes added to a dialog's GUID to form GlobalDataManager keys, and message texts. Every
 * member is const, so other assemblies compile the values into their own code and must be rebuilt
 * when one changes.
 */
namespace ModbusCommDTM
{
    /// <summary>
    /// Static and holding only const fields, so it has no state and nothing to initialize.
    /// </summary>
    public static class Literal
    {
        public const string DTM = "DTM";
        public const string ChannelPath = "ChannelPath";
        /// <summary>
        /// Key suffix under which WizardSerial2 stores the light-edition flag as a boxed bool.
        /// </summary>
        public const string SoMoveLight = "SoMoveLight";
        public const string P_FlagSilentMode_ID = "P_FlagSilentMode_ID";
        /// <summary>
        /// Key suffix for the serial channel. The wizards write guid + "CommChannel", and
        /// WizardBluetooth_Panel reads it back with the same concatenation, so both sides must use
        /// this constant or the keys differ.
        /// </summary>
        public const string CommChannel = "CommChannel";
        /// <summary>
        /// Key suffix under which WizardSerial2 stores the form's DataManager object itself; only
        /// the constant's text forms the key.
        /// </summary>
        public const string DataManager = "DataManager";
        public const string FdtContainer = "FdtContainer";
        public const string ParaHandler = "ParaHandler";
        public const string IDtmEvents = "IDtmEvents";
        public const string SkipAddressRangeCheck = "SkipAddressRangeCheck";
        public const string PrivateDialog = "PrivateDialog";
        public const string Address = "Address";
        public const string Name = "Name";
        public const string Vendor = "Vendor";
        public const string Systemtag = "Systemtag";
        public const string DeviceTag = "DeviceTag";

        // Parameter
        public const string P_ComPortList_ID = "P_ComPortList_ID";
        public const string P_FlagScanTab_ID = "P_FlagScanTab_ID";
        public const string P_FlagHideAddressTable_ID = "P_FlagHideAddressTable_ID";
        public const string P_FlagScanMode_ID = "P_FlagScanMode_ID";
        public const string P_Config_ID = "P_Config_ID";
        /// <summary>
        /// Both wizards read this parameter and compare its control string with the exact text
        /// "True".
        /// </summary>
        public const string P_FlagPowerSuiteLight_ID = "P_FlagPowerSuiteLight_ID";
        public const string P_FlagWizardAdvancedTab_ID = "P_FlagWizardAdvancedTab_ID";
        public const string P_LogFile_ID = "P_LogFile_ID";
        public const string P_LogMode_ID = "P_LogMode_ID";
        public const string P_AddressTable_ID = "P_AddressTable_ID";
        public const string P_DefaultParity_ID = "P_DefaultParity_ID";
        public const string P_Parity_ID = "P_Parity_ID";
        public const string P_DefaultStopBit_ID = "P_DefaultStopBit_ID";
        public const string P_InstallPath_ID = "P_InstallPath_ID";
        public const string P_FlagSkipAddressRangeCheck_ID = "P_FlagSkipAddressRangeCheck_ID";
        public const string P_StopBit_ID = "P_StopBit_ID";
        public const string P_DefaultBaudrate_ID = "P_DefaultBaudrate_ID";
        public const string P_BaudRate_ID = "P_BaudRate_ID";
        public const string P_Timeout_ID = "P_Timeout_ID";
        public const string P_RetryNb_ID = "P_RetryNb_ID";
        public const string P_DataBitMode_ID = "P_DataBitMode_ID";
        /// <summary>
        /// P_ComPort_ID and P_Bluetooth_ID below match the ParameterId strings written out in the
        /// panel designer file; changing them here does not change those strings.
        /// </summary>
        public const string P_ComPort_ID = "P_ComPort_ID";
        public const string P_NbMsgSent_ID = "P_NbMsgSent_ID";
        public const string P_NbMsgRecv_ID = "P_NbMsgRecv_ID";
        public const string P_NbExcept_ID = "P_NbExcept_ID";
        public const string P_NbExceptTimeout_ID = "P_NbExceptTimeout_ID";
        public const string P_LogContent_ID = "P_LogContent_ID";
        public const string P_CommMode_ID = "P_CommMode_ID";
        public const string P_RemoteGatewayIP_ID = "P_RemoteGatewayIP_ID";
        public const string P_Modem_ID = "P_Modem_ID";
        public const string P_PhoneNumber_ID = "P_PhoneNumber_ID";
        public const string P_Bluetooth_ID = "P_Bluetooth_ID";
        public const string P_FlagAutoAdapt_ID = "P_FlagAutoAdapt_ID";




        // Device
        public const string Systag = "Systag";
        public const string Device = "Device";
        public const string Table1 = "Table1";
        public const string DeviceList = "DeviceList";
        public const string NewDataSet = "NewDataSet";
        /// <summary>
        /// ComPort is the element name and name is the attribute whose values become the port lists
        /// built from P_ComPortList_ID.
        /// </summary>
        public const string ComPort = "ComPort";
        public const string name = "name";

        /// <summary>
        /// Suffixes added directly after a GUID string. A prefix "&lt;guid&gt;" gives keys
        /// "&lt;guid&gt;ComPorts" and "&lt;guid&gt;Bluetooth". RemoveEntriesStartingWithId(guid) in
        /// Dispose relies on every key beginning with that prefix.
        /// </summary>
        public const string ComPorts = "ComPorts";
        public const string SupportedBaudrate = "SupportedBaudrate";
        public const string baudrate = "baudrate";
        /// <summary>
        /// Key suffix for the baud rate list that WizardSerial2 builds from the SupportedBaudrate
        /// elements.
        /// </summary>
        public const string Baudrates = "Baudrates";
        public const string Modem = "Modem";
        public const string Modems = "Modems";
        /// <summary>
        /// bluetooth and TRUE are passed together as the extra filter arguments when the Bluetooth
        /// list is built. TRUE is upper case, unlike True below.
        /// </summary>
        public const string bluetooth = "bluetooth";
        public const string TRUE = "TRUE";
        /// <summary>
        /// Same text that both wizards write out in their light-edition check.
        /// </summary>
        public const string True = "True";
        public const string Bluetooth = "Bluetooth";
        public const string ScanMode = "ScanMode";



        // Strings
        public const string Parameter_Data = "Parameter Data";
        /// <summary>
        /// Passed to UserMessage as the second argument, after the parameter ID and the error
        /// message.
        /// </summary>
        public const string Could_not_instantiate_parameter = "Could not instantiate parameter";
        /// <summary>
        /// Message of the exception thrown by RetrieveDTMPointer in both wizards when the runtime
        /// yields no Modbus serial DTM.
        /// </summary>
        public const string Pointer_to_DTM_could_not_be_initalized = "Pointer to DTM could not be initalized";
        public const string blank = " ";
        public const string squared_bracket_open = "[";
        public const string squared_bracket_close = "]";
        public const string left_parenthesis = "(";
        public const string right_parenthesis = ")";
        public const string minus = "-";
        public const string singlequote = "'";

        // Xml Query Strings
        public const string DeviceList_Device_Systemtag = "/DeviceList/Device[Systemtag='";

        /// <summary>
        /// Includes a trailing space, so it is two characters long.
        /// </summary>
        public const string colon = ": ";

        //address
        public const string number_0 = "0";
        public const string number_1 = "1";

        //timeout
        public const string number_3000 = "3000";

        //Select Modem
        public const string SelectSingle = "S";
        public const string SelectRange = "R";
        public const string SelectAll = "A";
        public const string Semicolon = ";";

        
        //Datatypen
        public const string WSTRING = "WSTRING";

        public const string ReplacePattern = "X1";

        //Error_Type
        public const string ERROR = "ERROR";

        public const string ModbusSerialCommunicationDTM = "Modbus Serial Communication DTM";

    }
}
