/*
 * Edit box for the target table name of a copy. IsValid checks the trimmed name and shows the
 * first rule it fails.
 */
using System.Text.RegularExpressions;
using DataManagementApp.Database_Logic.Queries;
using DevExpress.XtraEditors;
using MediatR;
using RhoWinGUI;

namespace DataManagement.UserControls
{
    /// <summary>
    /// Asks for the name of the new table the export's rows are copied into. The name must not be
    /// empty, may hold letters, digits and _ only, and no table of the database may have it.
    /// </summary>
    public class ucSettingsCopyViewToDb : XtraUserControl
    {
        private TextEdit tTableName;

        public ucSettingsCopyViewToDb()
        {
            InitializeComponent();
        }

        public string _TableName => tTableName.Text.Trim();

        /// <summary>
        /// Checks run in order: empty, then characters, then existing tables, so the database is
        /// queried only for a well-formed name.
        /// </summary>
        public async Task<bool> IsValid(IMediator? mediator)
        {
            string? error = null;
            if (_TableName.Length == 0)
            {
                error = Properties.Resources.ucDbPresentation_EmptyTableName;
            }
            else if (!Regex.IsMatch(_TableName, "^[A-Za-z0-9_]+$"))
            {
                error = Properties.Resources.ucDbPresentation_TableNameWrongChars;
            }
            else if (mediator != null)
            {
                // The check against existing tables runs only when a mediator is given and ignores
                // case, so "orders" is refused when "Orders" exists.
                var tables = await mediator.Send(new GetAllTablesQuery());
                // A response without data counts as no match, so the name passes.
                if (tables?.Data?.Any(t => string.Equals(t, _TableName, StringComparison.OrdinalIgnoreCase)) == true)
                {
                    error = Properties.Resources.ucDbPresentation_TableNameExists;
                }
            }

            if (error != null)
            {
                MyMessageBox.ShowError(error);
            }
            return error == null;
        }

        private void InitializeComponent()
        {
            tTableName = new TextEdit { Name = "tTableName", Location = new Point(12, 32), Width = 330 };
            Controls.Add(new LabelControl { Text = "Name of the new table", Location = new Point(12, 10), AutoSize = true });
            Controls.Add(tTableName);
            Name = "ucSettingsCopyViewToDb";
            Text = "Copy to a new table";
            Size = new Size(360, 70);
        }
    }
}
