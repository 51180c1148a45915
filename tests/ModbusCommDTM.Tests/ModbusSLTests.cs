/*
 * Tests the ModbusSL screen through Host, which builds the DTM from dtm.xml and shows the screen
 * in a frame window. A test that needs a different starting state passes an edit lambda, and Set
 * or Remove change a copy of dtm.xml before the DTM reads it. Each test reads private fields with
 * Host.Get and checks two things: what the screen shows, and what the DTM holds after Apply,
 * SetOnline or a tab change. Values stay only in the screen until Frame.Apply commits them to the
 * DTM.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using JaldeMex.DtmGuiLibrary;
using JaldeMex.Gardera.ModbusCommDTM;
using Xunit;

namespace ModbusCommDTM.Tests
{
    public class ModbusSLTests
    {
        [Fact]
        public void OpensWithSortedPortsListsFromTheDtmAndItsTabs()
        {
            // The constructor already shows the frame and pumps the message loop, so the page's
            // filters are filled here. Disposing the host at the end of the using block fails the
            // test if any exception reached the message loop.
            using (var host = new Host("ModbusSL"))
            {
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                // EnumValues is compared in order, so a change in how the screen orders the DTM's
                // port lists fails this assertion.
                Assert.Equal(new[] { "COM1", "COM2", "COM3", "COM7" }, host.Get<DataFilterDynamicEnum>("dataFilterComPort", page).EnumValues);
                Assert.Equal(new[] { "9600", "19200", "38400", "115200" }, host.Get<DataFilterDynamicEnum>("dataFilterBaudrate", page).EnumValues);
                Assert.Equal(new[] { "Standard 56k Modem" }, host.Get<DataFilterDynamicEnum>("dataFilterModems", page).EnumValues);
                Assert.Equal(new[] { "COM7" }, host.Get<DataFilterDynamicEnum>("dataFilterBluetooth", page).EnumValues);
                // Combo goes two child levels down to the inner ComboBox, and its Text is the port
                // the screen selected.
                Assert.Equal("COM2", Host.Combo(host.Get<Control>("dcComboBoxComPort", page)).Text);
                var tabs = host.Get<TabControl>("tabControl");
                Assert.Equal(new[] { "Configuration", "Runtime", "Address table", "Scan range" },
                    tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                Assert.False(host.Dtm.GuiFunctionEnabled);
            }
        }

        [Fact]
        public void FlagsRemoveTheAddressTableAndScanRangeTabs()
        {
            // The lambda edits the loaded copy of dtm.xml before the DTM is built, so the tab
            // flags are already "False" when the screen first lays out its tabs.
            using (var host = new Host("ModbusSL", d =>
            {
                Set(d, "P_FlagHideAddressTable_ID", "False");
                Set(d, "P_FlagScanTab_ID", "False");
            }))
            {
                // With both flags off, only two of the four tabs listed in the opening test
                // remain.
                Assert.Equal(2, host.Get<TabControl>("tabControl").TabPages.Count);
            }
        }

        [Fact]
        public void MissingPortListReachesTheUserAsTheDtmsMessage()
        {
            // Removing the parameter makes the screen raise a message box; Host closes it and
            // records the text, which starts with the parameter id and ": ".
            using (var host = new Host("ModbusSL", d => Remove(d, "P_ComPortList_ID")))
            {
                Assert.Contains(host.Messages, m => m.StartsWith("P_ComPortList_ID: "));
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                Assert.Empty(host.Get<DataFilterDynamicEnum>("dataFilterModems", page).EnumValues);
                // the serial line mode has no port to offer: invalid and uneditable
                Assert.Equal(ControlState.Parameter_Uneditable, host.Get<dc>("dcComboBoxCommMode", page).IconStatus.ControlState);
            }
        }

        [Fact]
        public void ApplyCommitsEditsOfEveryPageAndHandsDataDefault()
        {
            using (var host = new Host("ModbusSL"))
            {
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                var button = host.Get<Button>("buttonDefault", page);
                // Selecting index 3 changes only the screen's data. The DTM still reports "2"
                // until Apply commits the value, after which it reads "3".
                Host.Combo(host.Get<Control>("dcComboBoxRetryNb", page)).SelectedIndex = 3;
                Assert.Equal("2", host.Dtm.GetValue("P_RetryNb_ID"));
                // Apply returns true when every page accepts its edits.
                Assert.True(host.Frame.Apply());
                Assert.Equal("3", host.Dtm.GetValue("P_RetryNb_ID"));
                // parity 0, stop bits 2 and 9600 baud differ from the defaults
                Assert.True(button.Enabled);
                // Click calls the handler through reflection with a null sender. After Apply
                // commits the defaults, the Default button turns off because no value differs from
                // them any more.
                host.Click(page, "buttonDefault_Click");
                host.Frame.Apply();
                Assert.False(button.Enabled);
            }
        }

        [Fact]
        public void GoingOnlineRevertsConnectionEditsAndLocksThePages()
        {
            using (var host = new Host("ModbusSL"))
            {
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                // Single checks that the group control holds exactly one ComboBox, so a change in
                // the group's layout fails here.
                var baudrate = (ComboBox)Host.All<ComboBox>(host.Get<Control>("dcComboBoxGroupBaudrate", page)).Single();
                baudrate.SelectedIndex = 3;
                // Going online drops the unapplied index 3 and shows the DTM's 9600 again. It also
                // disables the page until the frame goes offline.
                host.Frame.SetOnline(true);
                Assert.Equal("9600", baudrate.Text);
                Assert.False(page.Enabled);
                host.Frame.SetOnline(false);
                Assert.True(page.Enabled);
            }
        }

        [Fact]
        public void EachTabSetsItsHelpTopicAndUpdateLanguageKeepsIt()
        {
            using (var host = new Host("ModbusSL"))
            {
                Assert.Equal("/opt/ModbusCommDTM/ModbusCommDTM.chm", host.Frame.Screen.HelpFile);
                Assert.Equal("MBDTM_D-SG-0027460.htm", host.Frame.Screen.HelpTopic);
                // Index 1 is the Runtime tab, which has its own help topic. UpdateLanguage must
                // leave that topic in place rather than reset it to the first tab's topic.
                host.Get<TabControl>("tabControl").SelectedIndex = 1;
                Assert.Equal("MBDTM_D-SG-0027465.htm", host.Frame.Screen.HelpTopic);
                Assert.True(host.Frame.UpdateLanguage());
                Assert.Equal("MBDTM_D-SG-0027465.htm", host.Frame.Screen.HelpTopic);
            }
        }

        /// <summary>
        /// XPath picks the Parameter element under the Dtm root whose id matches. An id missing
        /// from dtm.xml makes the cast yield null, and SetAttribute then throws
        /// NullReferenceException, so the id must exist.
        /// </summary>
        internal static void Set(XmlDocument document, string id, string value)
        {
            ((XmlElement)document.SelectSingleNode("/Dtm/Parameter[@id='" + id + "']")).SetAttribute("value", value);
        }

        internal static void Remove(XmlDocument document, string id)
        {
            // Same lookup as Set; an unknown id leaves node null, and the next line then throws
            // NullReferenceException.
            XmlNode node = document.SelectSingleNode("/Dtm/Parameter[@id='" + id + "']");
            node.ParentNode.RemoveChild(node);
        }
    }
}
