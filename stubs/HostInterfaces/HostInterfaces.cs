// Stand-in for the host's COM type libraries: the interfaces of the Modbus serial communication
// DTM, its channel, the FDT DTM template and the FDT frame, with only the members that the
// screens call (plus the two parameter calls and the channel write that the screens' library
// code needs).

namespace MBSLCOMMDTMLib
{
    /// <summary>The communication DTM.</summary>
    public interface IModbusSLCommunicationDTM
    {
        /// <summary>1 when the screen runs as the DTM's private dialog.</summary>
        int IsPrivateDialogEnabled();
        void EnableGUIFunction(bool enable);
        void UpdateModemList();
        object GetFDTContainer();
        object GetCommChannel();
        string GetDTMVersion();
        void UserMessage(string text, string caption, uint flags);
    }

    /// <summary>The DTM's serial channel.</summary>
    public interface IMODBUS_SERIALCommChannel
    {
        bool GetFlagDebugMode();
        void SetFlagDebugMode(bool debug);
        bool IsAddressTableInitialized();
        void InitAddressTable(string addressTable);
        void SetChildDeviceAddress(string systemTag, uint address);
        /// <summary>2 asks, 0 (Bluetooth list) or 1 (manual COM port) sets; returns the mode.</summary>
        int SetBluetoothManually(int mode);
        /// <summary>The parameter XML of the child device.</summary>
        string GetParameter(string systemTag);
        int GetChannels(string systemTag);
        /// <summary>The XML of process channel number (from 1) of the child device.</summary>
        string GetChannelData(string systemTag, int number);
        void SetChannelData(string systemTag, int number, string channelXml);
    }
}

namespace ISFDTTEMPLATE4Lib
{
    public interface IisFdtParameterHandler4
    {
        /// <summary>
        /// The parameter as XML, or null for an unknown id:
        /// &lt;Parameter id="" label="" value="" access="ReadWrite|Read"&gt;&lt;Enum value="" text=""/&gt;...&lt;/Parameter&gt;
        /// </summary>
        string GetParameterInfo(string parameterId);
        void SetParameterValue(string parameterId, string value);
    }

    public interface IisFdtActiveXContainer
    {
        void UserMessage(string text, string caption, uint flags);
    }

    public interface IisFdtBaseDTM
    {
        string GetSystemTag();
    }
}

namespace Jigfdt.Fdt100
{
    /// <summary>The frame application.</summary>
    public interface IFdtContainer
    {
    }

    public interface IDtmEvents
    {
        void OnErrorMessage(string systemTag, string message);
    }
}
