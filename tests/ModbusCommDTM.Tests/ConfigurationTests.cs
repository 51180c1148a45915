/*
 * xUnit tests for the ModbusSL screen's configuration and scan-range pages. They drive controls
 * through Host and read back the parameter values written for the DTM. The tests cover which
 * fields each communication mode shows, the mode combo being locked when the port list is cut
 * down, and auto-adaptation locking parity, stop bits and baud rate. They also cover the Default
 * button, and the three forms of the scan configuration string together with the key filtering of
 * its single-address box.
 */
using System.Linq;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using JaldeMex.Gardera.ModbusCommDTM;
using Xunit;

namespace ModbusCommDTM.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void CommModeShowsOnlyThatModesFields()
        {
            using (var host = new Host("ModbusSL"))
            {
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                // Mode index 2 shows the modem and phone number fields, hides the COM port and
                // disables auto-adaptation, while the mode combo keeps a Valid icon state.
                host.Run(delegate { Host.Combo(host.Get<Control>("dcComboBoxCommMode", page)).SelectedIndex = 2; });
                Assert.True(host.Get<Control>("dcComboBoxModem", page).Visible);
                Assert.True(host.Get<Control>("dcTextBoxPhoneNumber", page).Visible);
                Assert.False(host.Get<Control>("dcComboBoxComPort", page).Visible);
                Assert.False(host.Get<Control>("dcCheckBoxAutoAdaptation", page).Enabled);
                Assert.Equal(ControlState.Valid, host.Get<dc>("dcComboBoxCommMode", page).IconStatus.ControlState);
            }
        }

        [Fact]
        public void ModeWithoutDeviceIsMarkedInvalidAndLocked()
        {
            // The lambda edits the loaded test data so the COM port list holds only COM1 before
            // the screen is built.
            using (var host = new Host("ModbusSL", d => ((System.Xml.XmlElement)d.SelectSingleNode("//Parameter[@id='P_ComPortList_ID']/Value")).InnerText = "<ComPortList><ComPort name=\"COM1\"/></ComPortList>"))
            {
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                var commMode = host.Get<dc>("dcComboBoxCommMode", page);
                // With that list, selecting mode index 3 leaves the mode combo disabled and marked
                // Parameter_Uneditable.
                host.Run(delegate { Host.Combo(commMode).SelectedIndex = 3; });
                Assert.Equal(ControlState.Parameter_Uneditable, commMode.IconStatus.ControlState);
                Assert.False(Host.Combo(commMode).Enabled);
            }
        }

        [Fact]
        public void AutoAdaptationLocksParityStopBitsAndBaudRate()
        {
            using (var host = new Host("ModbusSL"))
            {
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                // Single() also asserts that the auto-adaptation control contains exactly one
                // CheckBox; it throws otherwise.
                host.Run(delegate { Host.All<CheckBox>(host.Get<Control>("dcCheckBoxAutoAdaptation", page)).Single().Checked = true; });
                Assert.False(host.Get<Control>("dcRadioButtonGroupParity", page).Enabled);
                Assert.False(host.Get<Control>("dcRadioButtonGroupStopbit", page).Enabled);
                Assert.False(host.Get<Control>("dcComboBoxGroupBaudrate", page).Enabled);
                // The data bit mode stays editable, and the flag is stored as the string "True".
                Assert.True(host.Get<Control>("dcRadioButtonGroupDatabitMode", page).Enabled);
                Assert.Equal("True", host.Value("P_FlagAutoAdapt_ID"));
            }
        }

        [Fact]
        public void DefaultCopiesTheDefaultsAndTheFixedValues()
        {
            using (var host = new Host("ModbusSL"))
            {
                var page = host.Get<PageConfigurationSL>("pageConfigurationSL");
                // The Default button's handler is called by name. Each parameter listed below must
                // then hold the value shown, and parity "2" must appear as the Even radio button
                // being checked.
                host.Click(page, "buttonDefault_Click");
                Assert.Equal("2", host.Value("P_Parity_ID"));
                Assert.Equal("1", host.Value("P_StopBit_ID"));
                Assert.Equal("19200", host.Value("P_BaudRate_ID"));
                Assert.Equal("3000", host.Value("P_Timeout_ID"));
                Assert.Equal("0", host.Value("P_RetryNb_ID"));
                Assert.Equal("0", host.Value("P_DataBitMode_ID"));
                Assert.Equal("COM1", host.Value("P_ComPort_ID"));
                Assert.True(Host.All<RadioButton>(host.Get<Control>("dcRadioButtonGroupParity", page)).Single(r => r.Text == "Even").Checked);
            }
        }

        [Fact]
        public void ScanRangeHidesTheEditorInAutomaticModeAndWritesEachForm()
        {
            using (var host = new Host("ModbusSL"))
            {
                host.Get<TabControl>("tabControl").SelectedIndex = 3;
                var page = host.Get<PageScanRange>("pageScanRange1");
                var ranges = host.Get<Control>("dcModbus1", page);
                Host.Pump();
                Assert.True(ranges.Visible);
                // The single-address box starts at 5, which is what the S form writes later as
                // "S;5;;".
                Assert.Equal("5", host.Get<TextBox>("textBoxSingle", ranges).Text);
                host.Run(delegate { Host.All<RadioButton>(host.Get<Control>("dcRadioButtonGroup1", page)).Single(r => r.Text == "Automatic").Checked = true; });
                Assert.False(ranges.Visible);
                host.Run(delegate { Host.All<RadioButton>(host.Get<Control>("dcRadioButtonGroup1", page)).Single(r => r.Text == "Manual").Checked = true; });

                host.Run(delegate { host.Get<RadioButton>("radioButtonRange", ranges).Checked = true; });
                // the range is still empty: its boxes are shown and the other choices wait for it
                Assert.True(host.Get<TextBox>("textBoxMin", ranges).Visible && host.Get<TextBox>("textBoxMax", ranges).Visible);
                Assert.False(host.Get<TextBox>("textBoxSingle", ranges).Visible || host.Get<RadioButton>("radioButtonAll", ranges).Enabled);
                // dci1 reports Invalid while both range boxes are still empty.
                Assert.Equal(ControlState.Invalid, host.Get<dci>("dci1", ranges).ControlState);
                // Typing the two bounds writes "R;3;9;" at once, without Apply, and re-enables the
                // All choice.
                host.Type(host.Get<TextBox>("textBoxMin", ranges), '3');
                host.Type(host.Get<TextBox>("textBoxMax", ranges), '9');
                Assert.Equal("R;3;9;", host.Value("P_ScanConfiguration_ID"));
                Assert.True(host.Get<RadioButton>("radioButtonAll", ranges).Enabled);
                Assert.True(host.Frame.Apply());
                // After Apply the DTM itself holds the same string. The three forms are a letter
                // followed by up to two numbers, each ending in a semicolon: "R;3;9;", "A;;;" and
                // "S;5;;".
                Assert.Equal("R;3;9;", host.Dtm.GetValue("P_ScanConfiguration_ID"));
                host.Run(delegate { host.Get<RadioButton>("radioButtonAll", ranges).Checked = true; });
                Assert.Equal("A;;;", host.Value("P_ScanConfiguration_ID"));
                host.Run(delegate { host.Get<RadioButton>("radioButtonSingle", ranges).Checked = true; });
                Assert.Equal("S;5;;", host.Value("P_ScanConfiguration_ID"));
            }
        }

        [Fact]
        public void ScanRangeRefusesKeysOutsideTheRangeAndSaysWhenTextIsOutside()
        {
            using (var host = new Host("ModbusSL"))
            {
                host.Get<TabControl>("tabControl").SelectedIndex = 3;
                var ranges = host.Get<Control>("dcModbus1", host.Get<PageScanRange>("pageScanRange1"));
                var single = host.Get<TextBox>("textBoxSingle", ranges);
                // Typing '0' at position 1 of "5" gives "50". The second '0' would make "500" and
                // is refused, so the text stays "50".
                single.SelectionStart = 1;
                host.Type(single, '0');
                host.Type(single, '0');
                Assert.Equal("50", single.Text);
                // A letter is refused as well, and the stored value stays "S;50;;".
                host.Type(single, 'x');
                Assert.Equal("S;50;;", host.Value("P_ScanConfiguration_ID"));
                single.SelectionStart = 1;
                // Backspace after the 5 leaves "0". The edit itself is allowed, but 0 lies outside
                // the range, so the message is shown and nothing is written.
                host.Type(single, '\b');
                Assert.Equal("0", single.Text);
                Assert.Contains("Value out of Range", host.Messages);
                Assert.Equal("S;50;;", host.Value("P_ScanConfiguration_ID"));
                // switching back to the single address that is outside writes nothing
                host.Run(delegate { host.Get<RadioButton>("radioButtonAll", ranges).Checked = true; });
                host.Run(delegate { host.Get<RadioButton>("radioButtonSingle", ranges).Checked = true; });
                Assert.Equal("A;;;", host.Value("P_ScanConfiguration_ID"));
            }
        }
    }
}
