/*
 * Address-table page that pushes user-edited Modbus device addresses to the serial communication
 * channel stored in ToolLib.GlobalDataManager under the page guid plus "CommChannel". Apply walks
 * the entries from GetChangedEntries, asks for confirmation before writing any address above 247,
 * and clears the change set afterwards. StoreAddressResults hands a whole address table string to
 * the same channel. Both do nothing when no channel is registered for the guid.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using JaldeMex.DtmGuiLibrary;
using ModbusCommDTM;

namespace JaldeMex.Gardera.ModbusCommDTM
{
	/// <summary>
	/// Summary description for PageAddressTable.
	/// </summary>
	public class PageAddressTable2 : AddressTableLib.PageAddressTable
	{
        private System.ComponentModel.IContainer components = null;

        public PageAddressTable2() : base()
		{
			InitializeComponent();
		}

	    public bool Apply()
		{
            try
            {
                MBSLCOMMDTMLib.IMODBUS_SERIALCommChannel cc = ToolLib.GlobalDataManager.GetEntry(this.guid + "CommChannel") as MBSLCOMMDTMLib.IMODBUS_SERIALCommChannel;

                IDictionary dict = GetChangedEntries();

                // With no channel or no changes, nothing is written or reset and Apply returns
                // true.
                if (cc != null && dict.Count > 0)
                {
                    IDictionaryEnumerator enumerator = dict.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        // Each value is an ArrayList whose element 0 is the new address and
                        // element 2 the old one, both as strings; ushort.Parse throws on text that
                        // is not a number in 0..65535, which ends Apply with false.
                        ArrayList ar = (ArrayList) enumerator.Value;
                        string uid = enumerator.Key.ToString();
                        uint newAddress = ushort.Parse((string) ar[0]);
                        uint oldAddress = ushort.Parse((string) ar[2]);
                        // For example, new "250" and old "3" shows the warning with 3 and 250
                        // formatted into the message; Yes writes 250 anyway, No resets only that
                        // entry.
                        if (newAddress > 247)
                        {
                            string dtmInfo = GetDtmInfo(uid);
                            string msg = String.Format(LocalizedLiterals.Address_Apply_MSG1, dtmInfo, oldAddress,
                                                       newAddress);
                            String msg2 = "\n\n" + LocalizedLiterals.Address_Apply_MSG2 + "\n" +
                                          LocalizedLiterals.Address_Apply_MSG3 + "\n" +
                                          LocalizedLiterals.Address_Apply_MSG4;
                            String caption = LocalizedLiterals.Warning;
                            DialogResult dlgresult = MessageBox.Show(msg + msg2, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (dlgresult == DialogResult.Yes)
                            {
                                cc.SetChildDeviceAddress(uid, newAddress);
                            }
                            if (dlgresult == DialogResult.No)
                            {
                                ResetChangedEntry(uid);
                            }
                        }
                        else
                        {
                            cc.SetChildDeviceAddress(uid, newAddress);
                        }
                    }
                    // Reached only after every entry is handled; an exception partway leaves
                    // earlier addresses written and the changes not reset.
                    ResetChanges();
                }
            }
            catch (Exception)
            {
                return false;
            }

			return true;
		}
		
	    public override void StoreAddressResults(String addressTable)
		{
            MBSLCOMMDTMLib.IMODBUS_SERIALCommChannel cc = ToolLib.GlobalDataManager.GetEntry(guid + "CommChannel") as MBSLCOMMDTMLib.IMODBUS_SERIALCommChannel;
			if (cc != null)
			{
				cc.InitAddressTable(addressTable);
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the Designer variables.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
