/*
 * Tests the hidden process channel tab, which appears only after a Ctrl key sequence sent to the
 * main tab control. Keys sends each key as Ctrl+key through OnKeyDown, one after the other inside
 * a single Run. Open follows the order the screen needs: first it visits the Address table tab
 * (index 2), which fills the device tree, then it shows the hidden tab with Ctrl+A, Ctrl+P and
 * selects it at index 4. Select then picks a device node by its tag and, if asked, a channel under
 * it. The tests check the tree, the XML views, the attribute grid, the frame's topology
 * notifications and the validate, check and download buttons.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ModbusCommDTM.Tests
{
    public class ProcessChannelTests
    {
        /// <summary>
        /// OnKeyDown is protected, so reflection is used to reach it; this also skips any need for
        /// focus. OR-ing each key with Keys.Control turns A into Ctrl+A. The keys are sent in order
        /// inside one Run, so the screen sees them as a sequence, for example Ctrl+A then Ctrl+P.
        /// </summary>
        private static void Keys(Host host, params Keys[] keys)
        {
            var tabs = host.Get<TabControl>("tabControl");
            host.Run(delegate
            {
                foreach (Keys key in keys)
                {
                    typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(tabs, new object[] { new KeyEventArgs(key | System.Windows.Forms.Keys.Control) });
                }
            });
        }

        /// <summary>Opens the address table tab, then the process channel tab.</summary>
        private static PageProcessChannelValidation Open(Host host)
        {
            var tabs = host.Get<TabControl>("tabControl");
            // The Address table tab must be visited first.
            // DeviceAddedBeforeTheTreeIsFilledIsListedOnce shows that without it, opening the
            // process channel tab only shows "Please click first on tab \"AddressTable\"".
            host.Run(delegate { tabs.SelectedIndex = 2; });
            Keys(host, System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.P);
            // The shown tab is appended after the four standard tabs, so its index is 4.
            host.Run(delegate { tabs.SelectedIndex = 4; });
            // Clearing here lets tests index Messages from 0, counting only the boxes their own
            // clicks raise.
            host.Messages.Clear();
            return host.Get<PageProcessChannelValidation>("pageProcessChannelValidation1");
        }

        /// <summary>
        /// channel counts from 1, and 0 selects only the device node. Nodes[tag] looks nodes up by
        /// their key (the tag, such as "Drive_1"), not by their text; an unknown tag yields null
        /// and the next access throws.
        /// </summary>
        private static void Select(Host host, PageProcessChannelValidation page, string tag, int channel = 0)
        {
            TreeView tree = host.Get<TreeView>("treeViewDevices", page);
            host.Run(delegate { tree.SelectedNode = tree.Nodes[tag]; });
            if (channel > 0)
            {
                host.Run(delegate { tree.SelectedNode = tree.Nodes[tag].Nodes[channel - 1]; });
            }
        }

        [Fact]
        public void CtrlALTogglesTheChannelsDebugFlagAndSaysSo()
        {
            using (var host = new Host("ModbusSL"))
            {
                // Ctrl+A then Ctrl+L flips the channel's debug flag each time, and each flip
                // raises a message box that Host records.
                Keys(host, System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.L);
                Assert.True(host.Dtm.Channel.GetFlagDebugMode());
                Keys(host, System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.L);
                Assert.False(host.Dtm.Channel.GetFlagDebugMode());
                Assert.Equal(new[] { "Advanced logging has been activated!", "Advanced logging has been deactivated!" }, host.Messages);
            }
        }

        [Fact]
        public void CtrlAPShowsAndHidesTheTab()
        {
            using (var host = new Host("ModbusSL"))
            {
                var tabs = host.Get<TabControl>("tabControl");
                // The same sequence adds the tab on the first press and removes it on the second,
                // which leaves the four standard tabs.
                Keys(host, System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.P);
                Assert.Equal("Process channel", tabs.TabPages[4].Text);
                Keys(host, System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.P);
                Assert.Equal(4, tabs.TabPages.Count);
            }
        }

        [Fact]
        public void TreeShowsDevicesTheirXmlChannelsAndTheAttributeGrid()
        {
            using (var host = new Host("ModbusSL"))
            {
                PageProcessChannelValidation page = Open(host);
                TreeView tree = host.Get<TreeView>("treeViewDevices", page);
                // Node text is the device name, a space and its address, while the node key is the
                // tag, for example text "Drive 1" and key "Drive_1".
                Assert.Equal(new[] { "Drive 1", "Sensor 2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Select(host, page, "Drive_1");
                Assert.Equal(2, tree.Nodes["Drive_1"].Nodes.Count);
                // Lines is matched exactly, two-space indent included, so the screen's XML
                // formatting is part of this check.
                Assert.Contains("  <p:Param name=\"Speed\" value=\"1500\" />", host.Get<TextBox>("textBoxUDB", page).Lines);
                Select(host, page, "Sensor_2", 1);
                Assert.StartsWith("<FDTChannel", host.Get<TextBox>("textBoxData", page).Text);
                // Rows are keyed by the attribute name in column 0. ToDictionary throws if the
                // grid lists an attribute name twice.
                var rows = host.Get<DataGridView>("dataGridViewData", page).Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value);
                Assert.Equal("Pressure", rows["fdt:tag"].Cells[1].Value);
                // Row highlight colours are compared by exact RGB value.
                Assert.Equal(Color.FromArgb(255, 100, 100), rows["fdt:signalType"].DefaultCellStyle.BackColor);
                Assert.Equal(Color.FromArgb(192, 192, 192), rows["fdt:descriptor"].DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void FrameTopologyChangesUpdateTheTree()
        {
            using (var host = new Host("ModbusSL"))
            {
                PageProcessChannelValidation page = Open(host);
                TreeView tree = host.Get<TreeView>("treeViewDevices", page);
                Select(host, page, "Drive_1");
                // AddDevice returns the tag of the new device, which the tree uses as its node
                // key.
                string tag = host.Frame.AddDevice("Valve", 12);
                Assert.Equal("Valve 12", tree.Nodes[tag].Text);
                // Changing the address keeps the node's key and rewrites only its text.
                host.Frame.ChangeAddress("Drive_1", 4);
                Assert.Equal("Drive 4", tree.Nodes["Drive_1"].Text);
                host.Frame.RemoveDevice(tag);
                Assert.Equal(2, tree.Nodes.Count);
            }
        }

        [Fact]
        public void DeviceAddedBeforeTheTreeIsFilledIsListedOnce()
        {
            using (var host = new Host("ModbusSL"))
            {
                var tabs = host.Get<TabControl>("tabControl");
                // Here the tab is shown without visiting Address table first, so the tree stays
                // unfilled and the screen asks for that tab instead.
                Keys(host, System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.P);
                host.Run(delegate { tabs.SelectedIndex = 4; });
                Assert.Equal("Please click first on tab \"AddressTable\"", host.Messages.Last());
                // The device is added while the tree is still empty. Once the Address table visit
                // fills the tree, Single fails if both the fill and the add notification created a
                // node for it.
                string tag = host.Frame.AddDevice("Early", 50);
                host.Run(delegate { tabs.SelectedIndex = 2; });
                host.Run(delegate { tabs.SelectedIndex = 4; });
                // The page is looked up again rather than reusing an earlier reference.
                TreeView tree = host.Get<TreeView>("treeViewDevices", host.Get<PageProcessChannelValidation>("pageProcessChannelValidation1"));
                Assert.Single(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Early 50");
                host.Frame.RemoveDevice(tag);
                Assert.Equal(new[] { "Drive 1", "Sensor 2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void ButtonsValidateCheckAndDownloadTheChannel()
        {
            using (var host = new Host("ModbusSL"))
            {
                // Open cleared Messages, so indexes 0 to 2 belong to the three clicks in order;
                // each click raises exactly one box, which Host closes.
                PageProcessChannelValidation page = Open(host);
                Select(host, page, "Drive_1", 1);
                host.Click(page, "buttonValidate_Click");
                host.Click(page, "buttonCheckOffsetBitlenght_Click");
                host.Click(page, "buttonValidateUDB_Click");
                Assert.Equal("The process channel is valid.", host.Messages[0]);
                Assert.StartsWith("Bit position 0 and bit length 16 fit", host.Messages[1]);
                Assert.Equal("The device parameters are valid.", host.Messages[2]);

                // Sensor_2's first channel fails all three checks. Bit position 8 plus length 16
                // reaches bit 24, which the check rejects, while the 0 and 16 of Drive_1 fit.
                Select(host, page, "Sensor_2", 1);
                host.Click(page, "buttonValidate_Click");
                host.Click(page, "buttonCheckOffsetBitlenght_Click");
                host.Click(page, "buttonValidateUDB_Click");
                Assert.Contains("signalType", host.Messages[3]);
                Assert.StartsWith("Bit position 8 plus bit length 16 exceed", host.Messages[4]);
                Assert.Contains("high", host.Messages[5]);

                var grid = host.Get<DataGridView>("dataGridViewData", page);
                DataGridViewRow bitPosition = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "fdt:bitPosition");
                // Editing a grid cell marks the Attributes tab with "*". Download writes the
                // edited XML into the channel and removes the mark.
                host.Run(delegate { bitPosition.Cells[1].Value = "0"; });
                Assert.Equal("Attributes*", host.Get<TabControl>("tabControlData", page).TabPages[1].Text);
                host.Click(page, "buttonDownload_Click");
                Assert.Contains("fdt:bitPosition=\"0\"", host.Dtm.Channel.GetChannelData("Sensor_2", 1));
                Assert.Equal("Attributes", host.Get<TabControl>("tabControlData", page).TabPages[1].Text);
                // After the download the channel holds bit position 0, so the check now passes: 0
                // plus 16 fits.
                host.Click(page, "buttonCheckOffsetBitlenght_Click");
                Assert.StartsWith("Bit position 0 and bit length 16 fit", host.Messages[6]);

                // Messages[7] holding the check's text shows that neither download raised a
                // message box, not even for the non-numeric quantity "abc".
                DataGridViewRow quantity = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "quantity");
                host.Run(delegate { quantity.Cells[1].Value = "abc"; });
                host.Click(page, "buttonDownload_Click");
                host.Click(page, "buttonCheckOffsetBitlenght_Click");
                Assert.Equal("Quantity, bit position and bit length must be whole numbers.", host.Messages[7]);
            }
        }
    }
}
