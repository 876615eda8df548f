/*
 * Collects the export's target file and options and checks them before a run. _SetFromConfig loads
 * the last stored choices from the program-data settings file, and _SaveSettings writes them back.
 * Set_Database builds the query string that _Settings hands on together with the file options.
 * _IsValid needs Set_Database to have run first; otherwise it reports an empty query.
 */
using DataManagementApp.Database_Logic.Dto;
using DevExpress.XtraEditors;
using MediatR;
using RhoAppSettingsManagement;
using RhoExtensions.Conversions;
using RhoWinGUI;

namespace DataManagement.UserControls
{
    /// <summary>
    /// The file an export writes, whether an existing file stops it or is overwritten, and whether
    /// its folder opens afterwards. The last choices are kept in the settings file.
    /// </summary>
    public class ucExportSettingsBeforeRun : XtraUserControl
    {
        /// <summary>
        /// Keys in the program-data settings file. The two flags are stored as the integer text
        /// from the boolean conversion helper.
        /// </summary>
        private const string CONFIG_FILE_PATH = "EXPORT_FILE_PATH";
        private const string CONFIG_STOP_IF_EXISTS = "EXPORT_STOP_IF_FILE_EXISTS";
        private const string CONFIG_OPEN_FOLDER = "EXPORT_OPEN_CONTAINING_FOLDER";

        private TextEdit tFilePath;
        private SimpleButton comBrowse;
        private CheckEdit cStopIfExists;
        private CheckEdit cOpenFolder;
        private string queryString = "";

        public ucExportSettingsBeforeRun()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new object on each read, from the editors' current state.
        /// </summary>
        public ExportSettings _Settings => new ExportSettings
        {
            FilePath = tFilePath.Text.Trim(),
            StopIfFileExists = cStopIfExists.Checked,
            OpenContainingFolder = cOpenFolder.Checked,
            QueryString = queryString,
        };

        public void _SetFromConfig()
        {
            var path = AppSettingsManager.GetConfigPath_ProgramData();
            tFilePath.Text = AppSettingsManager.GetValue(path, CONFIG_FILE_PATH) ?? "";
            // With no stored value, stopping on an existing file defaults to on and opening the
            // folder defaults to off.
            cStopIfExists.Checked = AppSettingsManager.GetValue(path, CONFIG_STOP_IF_EXISTS)?.ToBooleanFromDatabase() ?? true;
            cOpenFolder.Checked = AppSettingsManager.GetValue(path, CONFIG_OPEN_FOLDER)?.ToBooleanFromDatabase() ?? false;
        }

        public void _SaveSettings()
        {
            var path = AppSettingsManager.GetConfigPath_ProgramData();
            AppSettingsManager.UpdateAppSettings(path, CONFIG_FILE_PATH, tFilePath.Text.Trim());
            AppSettingsManager.UpdateAppSettings(path, CONFIG_STOP_IF_EXISTS, cStopIfExists.Checked.ToIntFromBoolForDb().ToString());
            AppSettingsManager.UpdateAppSettings(path, CONFIG_OPEN_FOLDER, cOpenFolder.Checked.ToIntFromBoolForDb().ToString());
        }

        public void Set_Database(DatabaseDefinition database, string filter)
        {
            queryString = database.GetQueryString(filter);
        }

        /// <summary>
        /// The checks run in order and only the first failure is shown. The returned task is
        /// already complete.
        /// </summary>
        public Task<bool> _IsValid(IMediator? _)
        {
            string? error = null;
            // The path is trimmed, and a relative path is resolved against the current directory
            // by GetFullPath before its folder is checked.
            var filePath = tFilePath.Text.Trim();
            if (filePath.Length == 0)
            {
                error = Properties.Resources.ucExportSettingsBeforeRun_FilePathCannotBeEmpty;
            }
            else if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filePath))))
            {
                error = Properties.Resources.ucExportSettingsBeforeRun_FolderNotExists;
            }
            else if (string.IsNullOrEmpty(queryString))
            {
                error = Properties.Resources.ucExportSettingsBeforeRun_QueryStringCannotBeEmpty;
            }

            if (error != null)
            {
                MyMessageBox.ShowError(error);
            }
            return Task.FromResult(error == null);
        }

        private void comBrowse_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current path and is owned by the form holding this
            // control; Cancel keeps the old path.
            using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv|All files (*.*)|*.*", FileName = tFilePath.Text })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    tFilePath.Text = dialog.FileName;
                }
            }
        }

        private void InitializeComponent()
        {
            tFilePath = new TextEdit { Name = "tFilePath", Location = new Point(12, 32), Width = 390 };
            comBrowse = new SimpleButton { Name = "comBrowse", Text = "...", Location = new Point(408, 30), Width = 40 };
            comBrowse.Click += comBrowse_Click;
            cStopIfExists = new CheckEdit { Name = "cStopIfExists", Location = new Point(12, 62), Width = 436 };
            cStopIfExists.Properties.Caption = Properties.Resources.ucExportSettingsBeforeRun_FileExists_StopPolicy;
            cOpenFolder = new CheckEdit { Name = "cOpenFolder", Location = new Point(12, 88), Width = 436 };
            cOpenFolder.Properties.Caption = "Open the containing folder afterwards";
            Controls.Add(new LabelControl { Text = "File path", Location = new Point(12, 10), AutoSize = true });
            Controls.AddRange(new Control[] { tFilePath, comBrowse, cStopIfExists, cOpenFolder });
            Name = "ucExportSettingsBeforeRun";
            Text = "Export to File";
            Size = new Size(460, 120);
        }
    }
}
