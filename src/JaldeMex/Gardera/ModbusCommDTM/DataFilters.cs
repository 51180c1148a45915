using System.ComponentModel;
using JaldeMex.DtmGuiLibrary;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    /// <summary>
    /// Offers EnumValues, shown as EnumMultilanguageValues, in place of the parameter's own
    /// enumeration.
    /// </summary>
    public class DataFilterDynamicEnum : DataFilter
    {
        public DataFilterDynamicEnum(IContainer container)
        {
            container.Add(this);
        }

        private string[] enumValues = new string[0];

        /// <summary>The entries offered; never given, or given as null, is none.</summary>
        public string[] EnumValues
        {
            get { return enumValues; }
            set { enumValues = value ?? new string[0]; }
        }

        public string[] EnumMultilanguageValues { get; set; }

        public override void FilterEnumeration(ref string[] values, ref string[] texts)
        {
            values = EnumValues;
            texts = EnumMultilanguageValues;
        }
    }

    /// <summary>
    /// Shows the address of a single scan configuration "S;addr;;" and writes a typed address
    /// back in that form.
    /// </summary>
    public class DataFilterSTIEScanAddress : DataFilter
    {
        public override string ToControl(string value)
        {
            string[] items = (value ?? string.Empty).Split(';');
            return items[0] == "S" && items.Length > 1 ? items[1] : string.Empty;
        }

        public override string FromControl(string text)
        {
            return "S;" + text + ";;";
        }
    }

    /// <summary>
    /// The tabs of ModbusSL, in their order.
    /// </summary>
    public enum eTabControl
    {
        eTabConfiguration,
        eTabRuntime,
        eTabAddressTable,
        eTabScanTab
    }
}
