/*
 * Tests the wizard screens: two serial wizards, a Bluetooth wizard and a remote gateway wizard.
 * Each test opens a Host on one screen, sometimes with dtm.xml edited through the helpers of
 * ModbusSLTests, and reaches a panel through Host.Get or the panel's public fields. All
 * interaction runs inside host.Run, so events are pumped and message boxes are closed. host.Value
 * reads the screen's uncommitted data, while Dtm.GetValue shows only what OK committed. OK and
 * Cancel close the wizard, and only OK writes to the DTM.
 */
using System.Linq;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using JaldeMex.Gardera.ModbusCommDTM;
using Xunit;

namespace ModbusCommDTM.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Single throws if no radio button below parent, or more than one, carries that text.
        /// </summary>
        private static RadioButton Option(Control parent, string text)
        {
            return Host.All<RadioButton>(parent).Single(r => r.Text == text);
        }

        [Fact]
        public void WizardSerialShowsAdvancedTabsOnlyWhenFlagged()
        {
            using (var host = new Host("WizardSerial"))
            {
                // The first child of panelMain shows which panel the wizard chose: the unedited
                // dtm.xml gives the advanced one, and the flag set to "False" gives the basic one.
                Assert.IsType<WizardSerial_PanelAdvanced>(host.Get<Panel>("panelMain").Controls[0]);
            }
            // The hosts run one after the other; each constructor clears the shared list of caught
            // exceptions, so the second is checked on its own.
            using (var host = new Host("WizardSerial", d => ModbusSLTests.Set(d, "P_FlagWizardAdvancedTab_ID", "False")))
            {
                Assert.IsType<WizardSerial_PanelBasic>(host.Get<Panel>("panelMain").Controls[0]);
            }
        }

        [Fact]
        public void WizardSerialListsPortsWithoutBluetoothLocksOnAutoAdaptationAndRestoresDefaults()
        {
            using (var host = new Host("WizardSerial"))
            {
                var panel = host.Get<WizardSerial_PanelBasic>("wizardSerial_PanelBasic1");
                // The list leaves out COM7, the Bluetooth port in the ModbusSL filters, and its
                // order differs from the ModbusSL port filter.
                Assert.Equal(new[] { "COM3", "COM1" }, Host.Combo(panel.dcComboBoxComPort).Items.Cast<string>());
                Assert.Equal(4, Host.All<ComboBox>(panel.dcComboBoxGroupBaudrate).Single().Items.Count);
                // Checking this box locks the parity group and the Default button. It is unchecked
                // again before Default is clicked, because Default is disabled while the box stays
                // checked.
                host.Run(delegate { Host.All<CheckBox>(panel.dcCheckBox1).Single().Checked = true; });
                Assert.False(panel.dcRadioButtonGroupParity.Enabled);
                Assert.False(panel.buttonDefault.Enabled);
                host.Run(delegate { Host.All<CheckBox>(panel.dcCheckBox1).Single().Checked = false; });
                host.Run(delegate { panel.buttonDefault.PerformClick(); });
                Assert.True(Option(panel.dcRadioButtonGroupParity, "Even").Checked);
                // Nothing is committed yet, so these values come from the screen's data, not from
                // the DTM.
                Assert.Equal("3000", host.Value("P_Timeout_ID"));
                Assert.Equal("COM3", host.Value("P_ComPort_ID"));
                // In the normal edition the "Manual" option stays enabled;
                // LightEditionDisablesTheSecondScanMode checks the opposite.
                Assert.True(Option(panel.dcModbusSTIEConnectionType1, "Manual").Enabled);
            }
        }

        [Fact]
        public void LightEditionDisablesTheSecondScanMode()
        {
            // Setting the light-edition flag in dtm.xml disables only the "Manual" scan option.
            using (var host = new Host("WizardSerial", d => ModbusSLTests.Set(d, "P_FlagPowerSuiteLight_ID", "True")))
            {
                var panel = host.Get<WizardSerial_PanelBasic>("wizardSerial_PanelBasic1");
                Assert.False(Option(panel.dcModbusSTIEConnectionType1, "Manual").Enabled);
                Assert.True(Option(panel.dcModbusSTIEConnectionType1, "Automatic").Enabled);
            }
        }

        [Fact]
        public void OkCommitsAndClosesCancelDropsAndCloses()
        {
            using (var host = new Host("WizardSerial"))
            {
                var panel = host.Get<WizardSerial_PanelBasic>("wizardSerial_PanelBasic1");
                host.Run(delegate { Option(panel.dcRadioButtonGroupParity, "Odd").Checked = true; });
                host.Run(delegate { host.Get<Button>("ok").PerformClick(); });
                // The DTM starts with parity "0", so "1" shows that OK committed the Odd choice,
                // as the Cancel case below confirms.
                Assert.Equal("1", host.Dtm.GetValue("P_Parity_ID"));
                Assert.False(host.Frame.Visible);
            }
            using (var host = new Host("WizardSerial"))
            {
                var panel = host.Get<WizardSerial_PanelBasic>("wizardSerial_PanelBasic1");
                host.Run(delegate { Option(panel.dcRadioButtonGroupParity, "Odd").Checked = true; });
                // Cancel drops the same edit, so the DTM keeps "0".
                host.Run(delegate { host.Get<Button>("cancel").PerformClick(); });
                Assert.Equal("0", host.Dtm.GetValue("P_Parity_ID"));
                Assert.False(host.Frame.Visible);
            }
        }

        [Fact]
        public void ScanAddressTakesDigitsWithinRangeAndEmptyIsInvalid()
        {
            using (var host = new Host("WizardSerial"))
            {
                dcModbusSTIEConnectionType scan = host.Get<WizardSerial_PanelBasic>("wizardSerial_PanelBasic1").dcModbusSTIEConnectionType1;
                TextBox address = Host.All<TextBox>(scan).Single();
                // SelectionStart = 1 places the caret after the "5", so typed digits are appended.
                Assert.Equal("5", address.Text);
                address.SelectionStart = 1;
                host.Type(address, '0');
                host.Type(address, '0');
                // Trace: "5" becomes "50". The second '0' would give 500, outside the allowed
                // range, so its KeyPress comes back Handled and Host.Type does not insert it; 'a'
                // is not a digit and is dropped the same way. The address is the second
                // ';'-separated field of the value, giving "S;50;;".
                host.Type(address, 'a');
                Assert.Equal("S;50;;", host.Value("P_ScanConfiguration_ID"));
                // Two backspaces go "50", then "5", then empty. An empty address leaves that field
                // blank and marks the control invalid.
                host.Type(address, '\b');
                host.Type(address, '\b');
                Assert.Equal("S;;;", host.Value("P_ScanConfiguration_ID"));
                Assert.Equal(ControlState.Invalid, scan.IconStatus.ControlState);
            }
        }

        [Fact]
        public void WizardSerial2WorksThroughItsPanel()
        {
            using (var host = new Host("WizardSerial2"))
            {
                var panel = host.Get<WizardSerial2_PanelBasic>("wizardSerial2_PanelBasic1");
                Assert.Equal(new[] { "COM3", "COM1" }, Host.Combo(panel.dcComboBoxComPort).Items.Cast<string>());
                // Checking the box locks the baud rate group. After unchecking it, Default
                // followed by OK commits the default 19200 baud and COM3.
                host.Run(delegate { Host.All<CheckBox>(panel.dcCheckBox1).Single().Checked = true; });
                Assert.False(panel.dcComboBoxGroupBaudrate.Enabled);
                host.Run(delegate { Host.All<CheckBox>(panel.dcCheckBox1).Single().Checked = false; });
                host.Run(delegate { panel.buttonDefault.PerformClick(); });
                host.Run(delegate { host.Get<Button>("ok").PerformClick(); });
                Assert.Equal("19200", host.Dtm.GetValue("P_BaudRate_ID"));
                Assert.Equal("COM3", host.Dtm.GetValue("P_ComPort_ID"));
                Assert.False(host.Frame.Visible);
            }
        }

        [Fact]
        public void WizardBluetoothSwitchesToManualPortsAndReadsTheModeBack()
        {
            using (var host = new Host("WizardBluetooth"))
            {
                // In this wizard, panelMain is the Bluetooth panel itself, not a container of
                // panels.
                var panel = host.Get<WizardBluetooth_Panel>("panelMain");
                Assert.Equal(new[] { "COM7" }, Host.Combo(host.Get<Control>("dcComboBoxBluetooth", panel)).Items.Cast<string>());
                Assert.False(host.Get<Control>("dcComboBoxComPort", panel).Visible);
                host.Run(delegate { host.Get<CheckBox>("checkBoxManually", panel).Checked = true; });
                Assert.Equal(1, host.Dtm.Channel.SetBluetoothManually(2));
                Assert.True(host.Get<Control>("dcComboBoxComPort", panel).Visible);
                // The manual list holds the serial ports followed by COM7.
                Assert.Equal(new[] { "COM3", "COM1", "COM7" }, Host.Combo(host.Get<Control>("dcComboBoxComPort", panel)).Items.Cast<string>());

                // A second frame on the same DTM must read the manual choice back. It is closed
                // here explicitly because Host disposes only its own frame.
                var again = new Frame.FrameWindow("WizardBluetooth", host.Dtm);
                host.Run(delegate { again.Show(); });
                Assert.True(host.Get<CheckBox>("checkBoxManually", host.Get<WizardBluetooth_Panel>("panelMain", again.Screen)).Checked);
                host.Run(delegate { again.Close(); });
            }
        }

        [Fact]
        public void WizardBluetoothReportsAMissingPortList()
        {
            using (var host = new Host("WizardBluetooth", d => ModbusSLTests.Remove(d, "P_ComPortList_ID")))
            {
                // Single also checks that the missing list raises exactly one message box.
                Assert.StartsWith("P_ComPortList_ID: ", host.Messages.Single());
            }
        }

        [Fact]
        public void WizardsWithoutASerialChannelSwitchPortListsAndClose()
        {
            // withoutChannel leaves the DTM with no channel. The checkbox still swaps the port
            // lists, and OK still disposes the screen.
            using (var host = new Host("WizardBluetooth", withoutChannel: true))
            {
                var panel = host.Get<WizardBluetooth_Panel>("panelMain");
                host.Run(delegate { host.Get<CheckBox>("checkBoxManually", panel).Checked = true; });
                Assert.True(host.Get<Control>("dcComboBoxComPort", panel).Visible);
                // The screen is held in a local so its disposal can be checked after OK.
                Control screen = host.Frame.Screen;
                host.Run(delegate { host.Get<Button>("ok", panel).PerformClick(); });
                Assert.True(screen.IsDisposed);
            }
            using (var host = new Host("WizardSerial2", withoutChannel: true))
            {
                Control screen = host.Frame.Screen;
                // The button field is looked up under the name "cancle".
                host.Run(delegate { host.Get<Button>("cancle").PerformClick(); });
                Assert.True(screen.IsDisposed);
            }
        }

        [Fact]
        public void WizardRemoteGatewayOkSetsManualScanModeAndCommits()
        {
            // dtm.xml is edited to start with scan mode "0", so the "1" written by OK can be seen.
            using (var host = new Host("WizardRemoteGateway", d => ModbusSLTests.Set(d, "P_FlagScanMode_ID", "0")))
            {
                var panel = host.Get<WizardRemoteGateway_Panel>("panelMain");
                TextBox ip = Host.All<TextBox>(host.Get<Control>("dcIPAddress1", panel)).Single();
                Assert.Equal("127.0.0.1", ip.Text);
                host.Run(delegate { ip.Text = "127.0.0.2"; });
                host.Run(delegate { panel.ok.PerformClick(); });
                Assert.Equal("1", host.Dtm.GetValue("P_FlagScanMode_ID"));
                Assert.Equal("127.0.0.2", host.Dtm.GetValue("P_RemoteGatewayIP_ID"));
                Assert.False(host.Frame.Visible);
            }
        }
    }
}
