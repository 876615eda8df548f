/*
 * Main window that connects to the first saved database connection and routes table actions.
 * _Connect runs when the form is first shown and again after the settings page saves a changed
 * connection list. It builds the mediator that the table list, the export designer and every table
 * action share. The three buttons above the table list raise _AccordionBtnClicked once per ticked
 * table, and the form's own handler turns each event into a view, add or remove step. While no
 * connection works, the mediator stays null and table actions are ignored.
 */
using DataManagement.Properties;
using DataManagement.UserControls;
using DataManagementApp;
using DataManagementApp.Database_Logic.Queries;
using DevExpress.XtraTab;
using MediatR;
using RhoAppSettingsManagement;
using RhoExtensions.NewtonsoftJson;
using RhoWinGUI;

namespace DataManagement
{
    /// <summary>
    /// The main window: the database's tables on the left, and on the right the presentation of a
    /// table, the export designer and the settings.
    /// </summary>
    public class FrmFront : Form
    {
        /// <summary>
        /// Shared by the table actions. It is null until a connection has listed its tables, and it
        /// is reset to null when a later connection fails.
        /// </summary>
        private IMediator? mediator;
        private ucTableList ucTableList1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage tpPresentation;
        private XtraTabPage tpExport;
        private XtraTabPage tpSettings;
        private ucDetailExportMode ucDetailExportMode1;
        private ucSettings ucSettings1;

        public event AccordionBtnClickedHandler? _AccordionBtnClicked;

        public FrmFront()
        {
            InitializeComponent();
            Program.ApplyApplicationIcon(this);
            _AccordionBtnClicked += FrmFront__AccordionBtnClicked;
            ucSettings1.SaveFromOutside = false;
            // A saved change to the connection list reconnects, so the first list entry after the
            // change becomes the active database.
            ucSettings1._DbListChangeSaved += async (sender, e) => await _Connect();
            // Reloads the table list with the current mediator whenever the export designer
            // changes its tables.
            ucDetailExportMode1._TableListChanged += async (sender, e) => await ucTableList1.SetMediator(mediator);
            // Connecting waits until the window is first displayed, so a connection error box
            // appears over the visible form.
            Shown += async (sender, e) => await _Connect();
        }

        /// <summary>
        /// Opens the first saved connection and loads its tables. When that fails, the reason is shown
        /// and the Settings page opens.
        /// </summary>
        public async Task _Connect()
        {
            var connections = AppSettingsManager.GetValue(AppSettingsManager.GetConfigPath_ProgramData(), "CONFIG_CONNECTIONS")?
                .ToObjectByJasonString(typeof(List<ucDbList.DataConnectionListItem>)) as List<ucDbList.DataConnectionListItem>;
            var connection = connections?.FirstOrDefault();
            List<string>? tables = null;
            string error;
            try
            {
                // No saved connection leaves both mediator and response null, so tables stays null
                // and the failure branch runs with an empty reason.
                mediator = connection == null ? null : DbAccess.BuildMediator(connection.ConnectionString, connection.Provider);
                var response = mediator == null ? null : await mediator.Send(new GetAllTablesQuery());
                tables = response?.Data;
                error = response?.MessageList?.FirstOrDefault() ?? "";
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            // Covers no saved connection, a thrown error and a response without data alike.
            // Clearing the mediator makes the table actions do nothing.
            if (tables == null)
            {
                mediator = null;
                xtraTabControl1.SelectedTabPage = tpSettings;
                MyMessageBox.ShowError(string.Format(Resources.FrmFront_ConnectionFailed, error));
                return;
            }

            await ucTableList1.SetMediator(mediator);
            ucDetailExportMode1._Reset();
            // connection is not null here, since a null connection leaves tables null and returns
            // above.
            await ucDetailExportMode1._Populate(mediator, connection.Provider, null, tables);
        }

        private void RaiseForTickedTables(AccordionBtnEnum action)
        {
            // A null selection counts as no ticked tables, so nothing is raised.
            foreach (var table in ucTableList1.SelectedTables ?? new List<string>())
            {
                _AccordionBtnClicked?.Invoke(this, new AccordionBtnClickedArgs(action, table));
            }
        }

        private async void FrmFront__AccordionBtnClicked(object sender, AccordionBtnClickedArgs e)
        {
            if (mediator == null)
            {
                return;
            }

            switch (e.Action)
            {
                case AccordionBtnEnum.ViewTable:
                    var tableInfo = new ucTableInfo(mediator, e.TableName) { Dock = DockStyle.Fill };
                    tableInfo._ColumnInfoList = (await mediator.Send(new GetTableColumnInfoListQuery(e.TableName)))?.Data;
                    // Disposing a control removes it from tpPresentation.Controls, so the list is
                    // copied first to avoid changing the collection while looping over it.
                    foreach (Control old in tpPresentation.Controls.Cast<Control>().ToList())
                    {
                        old.Dispose();
                    }
                    tpPresentation.Controls.Add(tableInfo);
                    xtraTabControl1.SelectedTabPage = tpPresentation;
                    await tableInfo._FetchMissingValueConditionsIfFirstTime();
                    tableInfo.ForceInitialize();
                    break;
                case AccordionBtnEnum.AddTable:
                    xtraTabControl1.SelectedTabPage = tpExport;
                    await ucDetailExportMode1._AddTableToDatabase(e.TableName);
                    break;
                case AccordionBtnEnum.RemoveTable:
                    // Removal asks for confirmation first; adding does not.
                    if (MyMessageBox.ShowWarningQuestion(string.Format(Resources.ucAccordionBtn_SureToRemoveTable, e.TableName)) == DialogResult.Yes)
                    {
                        ucDetailExportMode1._RemoveTableFromDatabase(e.TableName);
                    }
                    break;
            }
        }

        private void InitializeComponent()
        {
            ucTableList1 = new ucTableList { Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 62 };
            foreach (var (text, action) in new[] { ("View", AccordionBtnEnum.ViewTable), ("Add to export", AccordionBtnEnum.AddTable), ("Remove from export", AccordionBtnEnum.RemoveTable) })
            {
                var button = new Button { Text = text, AutoSize = true, Name = "com" + action };
                button.Click += (sender, e) => RaiseForTickedTables(action);
                buttons.Controls.Add(button);
            }
            var left = new Panel { Dock = DockStyle.Left, Width = 300 };
            left.Controls.Add(ucTableList1);
            left.Controls.Add(buttons);

            tpPresentation = new XtraTabPage { Text = "Presentation" };
            tpExport = new XtraTabPage { Text = "Export" };
            tpSettings = new XtraTabPage { Text = "Settings" };
            ucDetailExportMode1 = new ucDetailExportMode { Dock = DockStyle.Fill };
            tpExport.Controls.Add(ucDetailExportMode1);
            ucSettings1 = new ucSettings { Dock = DockStyle.Fill };
            tpSettings.Controls.Add(ucSettings1);
            xtraTabControl1 = new XtraTabControl { Dock = DockStyle.Fill };
            xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { tpPresentation, tpExport, tpSettings });

            Controls.Add(xtraTabControl1);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(left);
            Text = "Data Management";
            ClientSize = new Size(1400, 860);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
