/*
 * Runtime page that binds four read-only message counters and the logging settings to parameters
 * named in the designer code, and acts on them through the channel's data manager. Init stores the
 * guid that forms the data manager's lookup key and sets the tooltips, so it must run before Apply
 * or either button. Each of those looks its parameters up by id on every call. Reset writes "0" to
 * each counter and Browse writes the chosen path. Apply returns false, after telling the user why,
 * when the log file cannot be used.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JaldeMex.DtmGuiLibrary;
using ToolLib;
using LocalizedLiterals = ModbusCommDTM.LocalizedLiterals;

namespace JaldeMex.Gardera.ModbusCommDTM
{
    /// <summary>
    /// Runtime page: the channel's message counters, and its logging.
    /// </summary>
    public partial class PageRuntime : UserControl
    {
        /// <summary>
        /// Prefix of the data manager's lookup key; null until Init runs.
        /// </summary>
        private string guid;
        private readonly ToolTipHelper toolTipHelper = new ToolTipHelper();

        public PageRuntime()
        {
            InitializeComponent();
        }

        public void Init(string aGuid)
        {
            guid = aGuid;
            dcTextBoxSent.SetTooltipText(LocalizedLiterals.Number_of_sent_messages);
            dcTextBoxReceived.SetTooltipText(LocalizedLiterals.Number_of_recieved_messages);
            dcTextBoxExceptions.SetTooltipText(LocalizedLiterals.Number_of_recieved_Modbus_exceptions);
            dcTextBoxTimeouts.SetTooltipText(LocalizedLiterals.Number_of_occured_timeout_errors);
            toolTipHelper.AddToolTip(buttonReset, LocalizedLiterals.Resets_all_counters_to_zero);
            dcComboBoxLogMode.SetTooltipText(LocalizedLiterals.Specifies_logging_mode);
            dcTextBoxLogFile.SetTooltipText(LocalizedLiterals.Log_file_path);
            toolTipHelper.AddToolTip(buttonBrowse, LocalizedLiterals.Opens_the_file_browser);
        }

        /// <summary>
        /// Checks the log file while logging is on: an absolute path whose folder exists or may
        /// be created, and a newly chosen file that may be overwritten.
        /// </summary>
        public bool Apply()
        {
            ParameterData logMode = Parameter("P_LogMode_ID");
            ParameterData logFile = Parameter("P_LogFile_ID");
            // Missing parameters or log mode "0" skip all checks and accept.
            if (logMode == null || logFile == null || logMode.GetControlString() == "0")
            {
                return true;
            }
            string path = logFile.GetControlString();
            if (string.IsNullOrEmpty(path))
            {
                MessageBox.Show(LocalizedLiterals.Please_enter_a_filename, LocalizedLiterals.Error);
                return false;
            }
            // A relative name such as "logs\run.txt" is refused here, before any folder check.
            if (!Path.IsPathRooted(path))
            {
                MessageBox.Show(LocalizedLiterals.Please_enter_an_absolute_filename, LocalizedLiterals.Error);
                return false;
            }
            // For "C:\logs\run.txt" the folder is "C:\logs"; for a root such as "C:\"
            // GetDirectoryName returns null and the folder check is skipped.
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                // The %1% in the localized text is replaced by the folder.
                string question = LocalizedLiterals.The_path_X1_does_not_exist.Replace("%1%", folder) +
                                  Environment.NewLine + LocalizedLiterals.Do_you_want_to_create_this_path;
                if (MessageBox.Show(question, LocalizedLiterals.Warning, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }
                try
                {
                    Directory.CreateDirectory(folder);
                }
                catch (Exception)
                {
                    // Any failure to create the folder is reported the same way and rejects the
                    // path.
                    MessageBox.Show(LocalizedLiterals.The_path_X1_could_not_be_created.Replace("%1%", folder),
                        LocalizedLiterals.Error);
                    return false;
                }
            }
            // The conditions run left to right, so the overwrite question is asked only when the
            // path differs from GetLastValueString and the file exists; answering No rejects it.
            if (path != logFile.GetLastValueString() && File.Exists(path) &&
                MessageBox.Show(LocalizedLiterals.File_already_exist_override, LocalizedLiterals.Warning,
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }
            return true;
        }

        private ParameterData Parameter(string parameterId)
        {
            // The as cast yields null for a missing entry or one of another type, and then null is
            // returned.
            var manager = GlobalDataManager.GetEntry(guid + "DataManager") as DataManagement;
            ParameterData data = null;
            if (manager != null)
            {
                manager.GetParameterData(parameterId, out data);
            }
            return data;
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Counters that are not found are skipped; each one is reset through its parameter,
            // since its text box is read-only.
            foreach (string parameterId in new[] { "P_NbMsgSent_ID", "P_NbMsgRecv_ID", "P_NbExcept_ID", "P_NbExceptTimeout_ID" })
            {
                ParameterData counter = Parameter(parameterId);
                if (counter != null)
                {
                    counter.SetControlString("0");
                }
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            ParameterData logFile = Parameter("P_LogFile_ID");
            using (var dialog = new SaveFileDialog())
            {
                dialog.Title = LocalizedLiterals.Specify_Logfile;
                dialog.Filter = LocalizedLiterals.Logfiles_All_files + " (*.*)|*.*";
                // The overwrite question is left to Apply, which asks only when the path differs
                // from GetLastValueString.
                dialog.OverwritePrompt = false;
                // Without a log-file parameter the dialog is never shown; Cancel leaves the value
                // unchanged.
                if (logFile != null && dialog.ShowDialog(this) == DialogResult.OK)
                {
                    logFile.SetControlString(dialog.FileName);
                }
            }
        }
    }
}
