/*
 * Shows the child devices listed in the XML of parameter P_AddressTable_ID as grid rows, one per
 * Device element. The parameter is read through the DataManagement stored in
 * ToolLib.GlobalDataManager under guid + "DataManager". Each user edit of an address cell is
 * recorded in changedEntries, keyed by system tag, until ResetChangedEntry or ResetChanges drops
 * it. The CoreSync methods re-read the parameter to add, refresh or drop a single row. The filling
 * flag is raised around every write made by the code itself, so the cell handler records only user
 * edits.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using JaldeMex.DtmGuiLibrary;
using LocalizedLiterals = ModbusCommDTM.LocalizedLiterals;

namespace AddressTableLib
{
    /// <summary>
    /// The child devices of P_AddressTable_ID (/DeviceList/Device with Name, Vendor, Address and
    /// Systemtag); the address can be edited while offline. Edited addresses stay pending until
    /// ResetChanges.
    /// </summary>
    public class PageAddressTable : UserControl
    {
        /// <summary>
        /// These indices follow the order of the Columns.Add calls in the constructor; changing one
        /// without the other makes every cell access read the wrong column.
        /// </summary>
        private const int ColumnName = 0;
        private const int ColumnVendor = 1;
        private const int ColumnAddress = 2;
        private const int ColumnSystemtag = 3;

        /// <summary>
        /// Prefix of the key under which ReadAddressTable looks up the DataManagement; it is set by
        /// Init.
        /// </summary>
        protected string guid;
        private readonly DataGridView grid = new DataGridView();
        /// <summary>Key: system tag; value: new address, name, old address.</summary>
        private readonly Hashtable changedEntries = new Hashtable();
        /// <summary>
        /// True while the code itself writes cells; GridCellValueChanged returns at once then, so
        /// programmatic fills are never taken for user edits.
        /// </summary>
        private bool filling;

        public PageAddressTable()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Name", LocalizedLiterals.Name);
            grid.Columns.Add("Vendor", LocalizedLiterals.Vendor);
            grid.Columns.Add("Address", LocalizedLiterals.Address);
            grid.Columns.Add("Systemtag", LocalizedLiterals.Systemtag);
            grid.Columns[ColumnName].ReadOnly = true;
            grid.Columns[ColumnVendor].ReadOnly = true;
            grid.Columns[ColumnSystemtag].ReadOnly = true;
            grid.CellValueChanged += GridCellValueChanged;
            Controls.Add(grid);
        }

        /// <summary>
        /// Fills the table from P_AddressTable_ID; where the channel has no address table yet
        /// (isAvailable false), the table is handed to StoreAddressResults.
        /// </summary>
        public void Init(string aGuid, bool isAvailable, int mode)
        {
            // After the handle exists, a call from another thread is re-run on the UI thread
            // through Invoke, which blocks until it finishes; before that the call runs on the
            // caller's thread.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action(delegate { Init(aGuid, isAvailable, mode); }));
                return;
            }
            guid = aGuid;
            string table = ReadAddressTable();
            filling = true;
            grid.Rows.Clear();
            foreach (XmlNode device in Devices(table))
            {
                grid.Rows.Add(Field(device, "Name"), Field(device, "Vendor"), Field(device, "Address"),
                    Field(device, "Systemtag"));
            }
            filling = false;
            // Pending edits are dropped because the rows were just rebuilt from the parameter's
            // current addresses.
            changedEntries.Clear();
            if (!isAvailable)
            {
                // The raw XML is handed over unparsed; StoreAddressResults does nothing in this
                // class.
                StoreAddressResults(table);
            }
        }

        /// <summary>A copy, so the caller may reset entries while it walks it.</summary>
        public Hashtable GetChangedEntries()
        {
            return (Hashtable)changedEntries.Clone();
        }

        /// <summary>Puts the old address of the device back.</summary>
        public void ResetChangedEntry(string systemTag)
        {
            var entry = changedEntries[systemTag] as ArrayList;
            DataGridViewRow row = FindRow(systemTag);
            if (entry != null && row != null)
            {
                filling = true;
                row.Cells[ColumnAddress].Value = entry[2];
                filling = false;
            }
            // The entry is removed even when no row shows that system tag.
            changedEntries.Remove(systemTag);
        }

        /// <summary>The shown addresses become the unchanged ones.</summary>
        public void ResetChanges()
        {
            changedEntries.Clear();
        }

        /// <summary>"Name (Vendor)" of the device.</summary>
        public string GetDtmInfo(string systemTag)
        {
            DataGridViewRow row = FindRow(systemTag);
            if (row == null)
            {
                // With no matching row the system tag itself is returned instead of "Name
                // (Vendor)".
                return systemTag;
            }
            return row.Cells[ColumnName].Value + " (" + row.Cells[ColumnVendor].Value + ")";
        }

        public virtual void StoreAddressResults(string addressTable)
        {
        }

        public void CoreSync_AddEntry(string systemTag)
        {
            XmlNode device = ReadDevice(systemTag);
            // A system tag that is already shown, or missing from the parameter, adds nothing.
            if (device != null && FindRow(systemTag) == null)
            {
                filling = true;
                grid.Rows.Add(Field(device, "Name"), Field(device, "Vendor"), Field(device, "Address"), systemTag);
                filling = false;
            }
        }

        public void CoreSync_ChangeEntry(string systemTag)
        {
            XmlNode device = ReadDevice(systemTag);
            DataGridViewRow row = FindRow(systemTag);
            if (device != null && row != null)
            {
                filling = true;
                row.Cells[ColumnName].Value = Field(device, "Name");
                row.Cells[ColumnVendor].Value = Field(device, "Vendor");
                row.Cells[ColumnAddress].Value = Field(device, "Address");
                filling = false;
                // The address was just overwritten from the parameter, so any pending edit for it
                // no longer applies.
                changedEntries.Remove(systemTag);
            }
        }

        public void CoreSync_RemoveEntry(string systemTag)
        {
            DataGridViewRow row = FindRow(systemTag);
            if (row != null)
            {
                grid.Rows.Remove(row);
            }
            changedEntries.Remove(systemTag);
        }

        /// <summary>Addresses can be edited only while offline.</summary>
        public void SetOnline(bool online)
        {
            grid.Columns[ColumnAddress].ReadOnly = online;
        }

        private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row; only address cells are tracked.
            if (filling || e.RowIndex < 0 || e.ColumnIndex != ColumnAddress)
            {
                return;
            }
            DataGridViewRow row = grid.Rows[e.RowIndex];
            string systemTag = (string)row.Cells[ColumnSystemtag].Value;
            string newAddress = Convert.ToString(row.Cells[ColumnAddress].Value);
            var entry = changedEntries[systemTag] as ArrayList;
            // The first edit takes the old address from the parameter; later edits keep the one
            // already recorded. Example: parameter "5", user types "7" gives {"7", name, "5"};
            // typing "9" gives {"9", name, "5"}; typing "5" matches the old address and removes
            // the entry.
            string oldAddress = entry == null ? Field(ReadDevice(systemTag), "Address") : (string)entry[2];
            if (newAddress == oldAddress)
            {
                changedEntries.Remove(systemTag);
            }
            else
            {
                changedEntries[systemTag] = new ArrayList { newAddress, row.Cells[ColumnName].Value, oldAddress };
            }
        }

        private string ReadAddressTable()
        {
            var manager = ToolLib.GlobalDataManager.GetEntry(guid + "DataManager") as DataManagement;
            ParameterData data;
            // A missing manager or an ErrorItem from GetParameterData gives an empty list, so Init
            // shows no rows and ReadDevice finds nothing.
            if (manager == null || manager.GetParameterData("P_AddressTable_ID", out data) != null)
            {
                return "<DeviceList/>";
            }
            return data.GetControlString();
        }

        /// <summary>
        /// Each call reads and parses the whole parameter again; the first device with the tag
        /// wins.
        /// </summary>
        private XmlNode ReadDevice(string systemTag)
        {
            foreach (XmlNode device in Devices(ReadAddressTable()))
            {
                if (Field(device, "Systemtag") == systemTag)
                {
                    return device;
                }
            }
            return null;
        }

        private static XmlNodeList Devices(string table)
        {
            var document = new XmlDocument();
            // LoadXml throws XmlException when the parameter text is not well-formed XML.
            document.LoadXml(table);
            return document.SelectNodes("/DeviceList/Device");
        }

        private static string Field(XmlNode device, string name)
        {
            // A null device or a missing child element gives an empty string.
            XmlNode node = device == null ? null : device.SelectSingleNode(name);
            return node == null ? string.Empty : node.InnerText;
        }

        private DataGridViewRow FindRow(string systemTag)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Compares the system tag cell of each row in order and returns the first match.
                if ((string)row.Cells[ColumnSystemtag].Value == systemTag)
                {
                    return row;
                }
            }
            return null;
        }
    }
}
