/*
 * Edit box for a column's new name, prefilled with the old one. IsValidRenameParameters checks the
 * trimmed text and shows the first rule it fails.
 */
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using MediatR;
using RhoWinGUI;

namespace DataManagement.UserControls
{
    /// <summary>
    /// Asks for a column's new name. The name must not be empty, must differ from the old one and
    /// may hold letters, digits and _ only.
    /// </summary>
    public class ucRenameColumn : XtraUserControl
    {
        private readonly string oldName;
        private IMediator? mediator;
        private TextEdit tNewName;

        public ucRenameColumn(string colName)
        {
            // Set before InitializeComponent, which puts the old name into Text.
            oldName = colName;
            InitializeComponent();
            tNewName.Text = colName;
        }

        public string NewName => tNewName.Text.Trim();

        public void _SetMediator(IMediator _mediator)
        {
            mediator = _mediator;
        }

        /// <summary>
        /// Comparison with the old name is case-sensitive, so "price" for "Price" passes. The
        /// pattern allows only ASCII letters, digits and _, so "order date" fails on its space.
        /// </summary>
        public Task<bool> IsValidRenameParameters(IMediator? _)
        {
            string? error = null;
            if (NewName.Length == 0)
            {
                error = Properties.Resources.ucDbPresentation_EmptyColumnName;
            }
            else if (NewName == oldName)
            {
                error = Properties.Resources.ucDbPresentation_ColumnNameIsSame;
            }
            else if (!Regex.IsMatch(NewName, "^[A-Za-z0-9_]+$"))
            {
                error = Properties.Resources.ucDbPresentation_ColumnNameWrongChars;
            }

            if (error != null)
            {
                MyMessageBox.ShowError(error);
            }
            return Task.FromResult(error == null);
        }

        private void InitializeComponent()
        {
            tNewName = new TextEdit { Name = "tNewName", Location = new Point(12, 32), Width = 330 };
            Controls.Add(new LabelControl { Text = "New column name", Location = new Point(12, 10), AutoSize = true });
            Controls.Add(tNewName);
            Name = "ucRenameColumn";
            Text = "Rename " + oldName;
            Size = new Size(360, 70);
        }
    }
}
