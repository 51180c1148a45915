/*
 * xUnit tests for the address table. They use the address-table tab of the ModbusSL screen and the
 * separate ModbusSLAddressTable screen, and compare the grid with the child devices held by
 * CommunicationDtm and its SerialChannel. The tests check that opening the table fills the grid
 * and hands the table to the channel. They check that Apply writes edited addresses back, asks
 * about addresses above 247 (answered through host.Answer) and fails on non-numeric text. They
 * also check that devices added, re-addressed or removed by the frame appear in the grid.
 */
using System.Threading;
using System.Windows.Forms;
using JaldeMex.Gardera.ModbusCommDTM;
using Xunit;

namespace ModbusCommDTM.Tests
{
    public class AddressTableTests
    {
        /// <summary>
        /// Switches to tab index 2 inside host.Run and returns the first grid under
        /// pageAddressTable1. List.Find gives null if Host.All finds no grid.
        /// </summary>
        private static DataGridView OpenTable(Host host)
        {
            host.Run(delegate { host.Get<TabControl>("tabControl").SelectedIndex = 2; });
            return Host.All<DataGridView>(host.Get<PageAddressTable2>("pageAddressTable1")).Find(g => true);
        }

        [Fact]
        public void OpeningTheTabFillsTheTableAndInitialisesTheChannel()
        {
            using (var host = new Host("ModbusSL"))
            {
                // The channel has no table yet, so the table is only handed over once the tab is
                // opened.
                Assert.False(host.Dtm.Channel.IsAddressTableInitialized());
                DataGridView grid = OpenTable(host);
                // There is one row per child device of the test data. Column 0 holds the name and
                // column 2 holds the address as text.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Drive", grid.Rows[0].Cells[0].Value);
                Assert.Equal("1", grid.Rows[0].Cells[2].Value);
                // The channel receives the DeviceList XML that CommunicationDtm.GetValue builds
                // for P_AddressTable_ID, with one Systemtag element per device.
                Assert.Contains("<Systemtag>Sensor_2</Systemtag>", host.Dtm.Channel.AddressTable);
            }
        }

        [Fact]
        public void ApplyWritesChangedAddressesAndAsksAbove247()
        {
            using (var host = new Host("ModbusSL"))
            {
                DataGridView grid = OpenTable(host);
                // The cell is edited directly. Apply must read it and pass address 7 through to
                // the Drive_1 device.
                grid.Rows[0].Cells[2].Value = "7";
                Assert.True(host.Frame.Apply());
                Assert.Equal(7u, host.Dtm.FindDevice("Drive_1").Address);

                // 250 is above 247, so Apply asks first. Answering No keeps address 2 and resets
                // the cell to "2", yet Apply still returns true.
                grid.Rows[1].Cells[2].Value = "250";
                host.Answer = DialogResult.No;
                host.Run(delegate { Assert.True(host.Frame.Apply()); });
                Assert.Equal(2u, host.Dtm.FindDevice("Sensor_2").Address);
                Assert.Equal("2", grid.Rows[1].Cells[2].Value);

                grid.Rows[1].Cells[2].Value = "250";
                host.Answer = DialogResult.Yes;
                host.Run(delegate { Assert.True(host.Frame.Apply()); });
                Assert.Equal(250u, host.Dtm.FindDevice("Sensor_2").Address);
                // The question is shown for both the No and the Yes answer, hence two messages.
                Assert.Equal(2, host.Messages.FindAll(m => m.StartsWith("The address is used")).Count);

                // Non-numeric text makes Apply return false. FrameWindow.Apply also turns an
                // exception from ApplyChanges into false, so this assertion does not tell the two
                // apart.
                grid.Rows[0].Cells[2].Value = "abc";
                Assert.False(host.Frame.Apply());
            }
        }

        [Fact]
        public void FrameTopologyChangesShowInTheTable()
        {
            using (var host = new Host("ModbusSL"))
            {
                DataGridView grid = OpenTable(host);
                // AddDevice sends accessAdded to the screen, which appends the new device as a
                // third row after the two existing ones.
                string tag = host.Frame.AddDevice("Valve", 12);
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Valve", grid.Rows[2].Cells[0].Value);
                host.Frame.ChangeAddress(tag, 13);
                Assert.Equal("13", grid.Rows[2].Cells[2].Value);
                // Removing the first device moves Sensor up to row 0.
                host.Frame.RemoveDevice("Drive_1");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Sensor", grid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void AddressTableScreenOpensFilledAndAppliesChangedAddresses()
        {
            using (var host = new Host("ModbusSLAddressTable"))
            {
                // On this screen the table is not ready right after construction, so the test
                // pumps messages and polls the channel up to 50 times at 20 ms, about one second.
                for (int i = 0; i < 50 && !host.Dtm.Channel.IsAddressTableInitialized(); i++)
                {
                    Host.Pump();
                    Thread.Sleep(20);
                }
                Assert.Equal("Modbus SerialLine CommunicationDTM", host.Get<Label>("labelDeviceNameAndType").Text);
                DataGridView grid = Host.All<DataGridView>(host.Frame.Screen).Find(g => true);
                Assert.Equal(2, grid.Rows.Count);
                // A bad address makes Apply fail but leaves the frame open. A valid one is then
                // written through to Sensor_2.
                grid.Rows[1].Cells[2].Value = "x9";
                Assert.False(host.Frame.Apply());
                Assert.True(host.Frame.Visible);
                grid.Rows[1].Cells[2].Value = "9";
                Assert.True(host.Frame.Apply());
                Assert.Equal(9u, host.Dtm.FindDevice("Sensor_2").Address);
            }
            // With withoutChannel set, the grid must still be empty after waiting 600 ms and
            // pumping messages.
            using (var host = new Host("ModbusSLAddressTable", withoutChannel: true))
            {
                Thread.Sleep(600);
                Host.Pump();
                Assert.Equal(0, Host.All<DataGridView>(host.Frame.Screen).Find(g => true).Rows.Count);
            }
        }
    }
}
