/*
 * Tests the Runtime tab: the counters it shows and the log file choice that Apply checks. Open
 * selects tab index 1 and returns the page. SetLogFile switches the log mode to index 1 and sets
 * the path in a single Run. Apply then checks the path and may ask whether to create a missing
 * folder; Host answers that question with host.Answer. Every Apply that can raise a box runs
 * inside host.Run, whose timer closes the boxes, so a modal box cannot block the test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JaldeMex.Gardera.ModbusCommDTM;
using Xunit;

namespace ModbusCommDTM.Tests
{
    public class RuntimeTests
    {
        private static PageRuntime Open(Host host)
        {
            // Index 1 is the Runtime tab, the second in the tab order the ModbusSL tests check.
            host.Run(delegate { host.Get<TabControl>("tabControl").SelectedIndex = 1; });
            return host.Get<PageRuntime>("pageRuntime1");
        }

        private static void SetLogFile(Host host, PageRuntime page, string path)
        {
            host.Run(delegate
            {
                // Log mode index 1 is committed as P_LogMode_ID "1", as ChosenLogFileIsApplied
                // checks.
                Host.Combo(host.Get<Control>("dcComboBoxLogMode", page)).SelectedIndex = 1;
                Host.All<TextBox>(host.Get<Control>("dcTextBoxLogFile", page)).Single().Text = path;
            });
        }

        [Fact]
        public void CountersShowTheDtmsValuesAndResetToZero()
        {
            using (var host = new Host("ModbusSL"))
            {
                PageRuntime page = Open(host);
                TextBox sent = Host.All<TextBox>(host.Get<Control>("dcTextBoxSent", page)).Single();
                Assert.Equal("1250", sent.Text);
                Assert.True(sent.ReadOnly);
                Assert.Equal("2", Host.All<TextBox>(host.Get<Control>("dcTextBoxTimeouts", page)).Single().Text);
                // Reset only sets the screen's counters to "0". The DTM sees zero for both the
                // sent and the exception counters only after Apply.
                host.Click(page, "buttonReset_Click");
                Assert.Equal("0", sent.Text);
                Assert.True(host.Frame.Apply());
                Assert.Equal("0", host.Dtm.GetValue("P_NbMsgSent_ID"));
                Assert.Equal("0", host.Dtm.GetValue("P_NbExcept_ID"));
            }
        }

        [Fact]
        public void ChosenLogFileIsApplied()
        {
            using (var host = new Host("ModbusSL"))
            {
                // The random folder name does not exist yet, so Apply reaches the question about
                // creating it.
                string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "modbus.log");
                SetLogFile(host, Open(host), path);
                // Yes lets Apply create the missing folder and commit the path and the log mode.
                host.Answer = DialogResult.Yes;
                host.Run(delegate { Assert.True(host.Frame.Apply()); });
                Assert.True(Directory.Exists(Path.GetDirectoryName(path)));
                Assert.Equal(path, host.Dtm.GetValue("P_LogFile_ID"));
                Assert.Equal("1", host.Dtm.GetValue("P_LogMode_ID"));
            }
        }

        [Fact]
        public void EmptyRelativeOrRefusedPathStopsTheApply()
        {
            using (var host = new Host("ModbusSL"))
            {
                PageRuntime page = Open(host);
                SetLogFile(host, page, "");
                // An empty path, a relative path and a refused folder each make Apply return false
                // with its own message. The log mode therefore stays "0".
                host.Run(delegate { Assert.False(host.Frame.Apply()); });
                SetLogFile(host, page, "logs/modbus.log");
                host.Run(delegate { Assert.False(host.Frame.Apply()); });
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                SetLogFile(host, page, Path.Combine(folder, "modbus.log"));
                host.Answer = DialogResult.No;
                host.Run(delegate { Assert.False(host.Frame.Apply()); });
                Assert.False(Directory.Exists(folder));
                // The third message contains the random folder name, so it is checked separately
                // by its prefix.
                Assert.Equal(new[] { "Please enter a filename", "Please enter an absolute filename" }, host.Messages.Take(2));
                Assert.StartsWith("The path " + folder + " does not exist", host.Messages[2]);
                Assert.Equal("0", host.Dtm.GetValue("P_LogMode_ID"));
            }
        }
    }
}
