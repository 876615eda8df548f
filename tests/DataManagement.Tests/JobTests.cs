/*
 * Drives the program's main window, FrmFront from Ui.Front, the way a user would: it ticks tables
 * in the table list, presses buttons, and clicks grid cells and diagram items. It then waits with
 * Ui.Until for the asynchronous screens to settle before checking the controls, the export model
 * and the database. Controls and fields are reached by their names through Ui.Get and Ui.Find, so
 * the tests depend on those names in the screens. Dialog input is queued in Ui.Dialogs and answers
 * are set in Ui.Answer before the click that opens them, and shown messages are read back from
 * Ui.Messages.
 */
using DataManagement.Properties;
using DataManagement.UserControls;
using DataManagementApp.Database_Logic.Dto;
using DataManagementApp.Database_Logic.Queries;
using DataManagementApp.Entities;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace DataManagement.Tests
{
    /// <summary>One test a job, through the main window as the program joins its screens.</summary>
    public class JobTests
    {
        /// <summary>
        /// The CheckedListBox named "list" inside the ucCheckList of the table list control.
        /// </summary>
        static CheckedListBox Tables(FrmFront front) => Ui.Get<CheckedListBox>(Ui.Get<Control>(Ui.Get<Control>(front, "ucTableList1"), "ucCheckList1"), "list");

        /// <summary>Ticks only these tables and presses one of the buttons above the list.</summary>
        static void Press(FrmFront front, string button, params string[] tables)
        {
            var list = Tables(front);
            // Every item is set, not just the wanted ones, so ticks left from an earlier step are
            // cleared and only the named tables stay ticked when the button is pressed.
            for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, tables.Contains(list.GetItemText(list.Items[i])));
            ((Button)Ui.Find(front, button)).PerformClick();
        }

        static async Task<ucTableInfo> View(FrmFront front, string table)
        {
            Press(front, "comViewTable", table);
            var page = Ui.Get<XtraTabPage>(front, "tpPresentation");
            // The wait ends only when the page holds a ucTableInfo for this table and no column's
            // missing-value percentage is negative, so callers read finished figures.
            await Ui.Until(() => page.Controls.OfType<ucTableInfo>().FirstOrDefault() is ucTableInfo info && info.TableName == table
                && info._ColumnInfoList.Cast<ucTableInfo.TableColumnInfoExtended>().All(c => c.MissingValuePercentage >= 0));
            // Single also fails the test if an older ucTableInfo was left on the page beside the
            // new one.
            return page.Controls.OfType<ucTableInfo>().Single();
        }

        static DataGridView Grid(Control owner, string grid = "gridControl1") => Ui.Get<DataGridView>(Ui.Get<Control>(owner, grid), "Grid");

        /// <summary>A click on the cell of the named grid column in the row whose ColumnName is given.</summary>
        static void ClickCell(ucTableInfo info, string columnName, string gridColumn, MouseButtons button = MouseButtons.Left)
        {
            var grid = Grid(info);
            // Both lookups use Single, so a column name that is absent or shown twice fails here
            // rather than clicking the wrong cell.
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((TableColumnInfo)r.DataBoundItem).ColumnName == columnName).Index;
            var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Name == gridColumn).Index;
            // CurrentCell is set before the click is raised, so handlers that read the grid's
            // current row see the clicked one; the right button is used to open the column menu.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Ui.Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(button, 1, 0, 0, 0)));
        }

        /// <summary>The item of the open right-click menu, as the user sees it.</summary>
        static ToolStripItem MenuItem(Control owner, string caption)
            => Ui.Get<ContextMenuStrip>(Ui.Get<PopupMenu>(owner, "popupMenu1"), "menu").Items.Cast<ToolStripItem>().Single(i => i.Text == caption);

        /// <summary>Presses the statistics button of a column of measures and waits for the figures.</summary>
        static async Task<(ucTableInfo, ucTableStatistics, ListBoxControl)> Statistics(string column)
        {
            var info = await View(await Ui.Front(), "measures");
            var stats = Ui.Get<ucTableStatistics>(info, "ucTableStatistics1");
            var list = Ui.Get<ListBoxControl>(stats, "listBoxControl1");
            // gridColumn1 is the statistics button column; the wait below needs both the panel
            // visible and at least one figure listed.
            ClickCell(info, column, "gridColumn1");
            await Ui.Until(() => stats.Visible && list.Items.Count > 0);
            return (info, stats, list);
        }

        static async Task<ucDetailExportMode> Export(FrmFront front, params string[] tables)
        {
            var export = Ui.Get<ucDetailExportMode>(front, "ucDetailExportMode1");
            // Waits until the export screen's mediator field is set before switching tabs or
            // adding tables to it.
            await Ui.Until(() => Ui.Get<object>(export, "mediator") != null);
            Ui.Get<XtraTabControl>(front, "xtraTabControl1").SelectedTabPage = Ui.Get<XtraTabPage>(front, "tpExport");
            foreach (var table in tables)
            {
                // The count is taken before each press and awaited as count + 1, so adding the
                // same table twice still waits for the second copy.
                int count = Db(export).Tables.Count;
                Press(front, "comAddTable", table);
                await Ui.Until(() => Db(export).Tables.Count == count + 1);
            }
            // A zero-width diagram is not laid out yet, and the point lookups used by Select and
            // ScreenTests need the items placed.
            await Ui.Until(() => Diagram(export).Width > 0);
            return export;
        }

        static DatabaseDefinition Db(ucDetailExportMode export) => Ui.Get<DatabaseDefinition>(export, "Database");
        static DiagramControl Diagram(ucDetailExportMode export) => Ui.Get<DiagramControl>(export, "diagramControl");
        static void Click(Control owner, string button) => Ui.Get<SimpleButton>(owner, button).PerformClick();

        /// <summary>Ticks a column by pressing its checkbox on the diagram.</summary>
        static void Select(ucDetailExportMode export, string id)
        {
            var diagram = Diagram(export);
            // The checkbox image of a column is the diagram item tagged "SelectImage" whose
            // ColumnDefinition Id matches, for example "customers.name".
            ScreenTests.Press(diagram, ScreenTests.PointOf(diagram, i => i.Tag as string == "SelectImage" && (i.DataContext as ColumnDefinition)?.Id == id));
        }

        /// <summary>
        /// Returns the first cell of the first row of the query's result.
        /// </summary>
        static async Task<object> Scalar(string sql) => (await Ui.Mediator().Send(new GetDataByQueryStringQuery(sql))).Data!.Rows[0][0];

        [Fact]
        public void TableListShowsTheDatabasesTables() => Ui.Run(async () =>
        {
            var list = Tables(await Ui.Front());
            var names = list.Items.Cast<object>().Select(list.GetItemText).ToList();
            Assert.Contains("customers", names);
            Assert.Contains("measures", names);
        });

        [Fact]
        public void ViewedTableListsItsColumnsAndMarksTheMostlyEmptyOnes() => Ui.Run(async () =>
        {
            var info = await View(await Ui.Front(), "customers");
            var columns = info._ColumnInfoList.Cast<ucTableInfo.TableColumnInfoExtended>().ToDictionary(c => c.ColumnName, c => c.MissingValuePercentage);

            Assert.Equal(new[] { "id", "name", "city" }, columns.Keys);
            // City is empty in three of the four customers rows, so 3/4 gives 75; this matches the
            // exported "1,", "2,", "4," lines further down.
            Assert.Equal(new[] { 0m, 0m, 75m }, columns.Values);
            Assert.Equal(new[] { "ColumnName", "EnumTypeStr", "IsPrimaryKey" }, Grid(info).Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.DataPropertyName));
        });

        [Fact]
        public void StatisticsButtonShowsTheColumnsFiguresAndItsChart() => Ui.Run(async () =>
        {
            var (info, stats, list) = await Statistics("v");
            Ui.Get<XtraTabControl>(stats, "xtraTabControl1").SelectedTabPage = Ui.Get<XtraTabPage>(stats, "tpChart");
            var chart = Ui.Get<ucColumnChart>(stats, "ucColumnChart1");
            await Ui.Until(() => Ui.Get<List<FrequencyClass>>(chart, "classes").Count > 0);

            var items = list.Items.Cast<StatisticsResultItem>().ToList();
            Assert.Equal(("Count", "8"), (items[0].Title, items[0].Value));
            Assert.Equal(Resources.ucTableStatistics_ShowFreqDistribution, items.Last().Title);
            // Values 1 to 8 split into four classes of width (8 - 1)/4 = 1.75, two values in each.
            Assert.Equal(new[] { 2, 2, 2, 2 }, Ui.Get<List<FrequencyClass>>(chart, "classes").Select(c => c.Count));

            var shown = list.DataSource;
            ClickCell(info, "same", "gridColumn1");
            // Clicking another column brings the progress panel to the front (Controls[0]) at
            // once, before the old DataSource is replaced.
            Assert.Same(Ui.Get<Control>(stats, "progressPanel1"), stats.Controls[0]);
            await Ui.Until(() => list.DataSource != shown);
        });

        [Fact]
        public void FrequencyRowOpensTheColumnsClasses() => Ui.Run(async () =>
        {
            var (info, stats, list) = await Statistics("v");
            var last = list.GetItemRectangle(list.Items.Count - 1);
            // The mouse goes down 5 pixels inside the last row's rectangle, which is the
            // frequency-distribution entry.
            Ui.Call(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, last.X + 5, last.Y + 5, 0));
            var classes = Ui.Get<ListView>(Ui.Get<ucFrequencyDistribution>(info, "ucFrequencyDistribution1"), "listView1");
            await Ui.Until(() => classes.Items.Count > 0);

            // Class bounds step by 1.75 from the minimum 1 to the maximum 8.
            Assert.Equal(new[] { "1 - 2.75", "2.75 - 4.5", "4.5 - 6.25", "6.25 - 8" }, classes.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.All(classes.Items.Cast<ListViewItem>(), i => Assert.Equal("2", i.SubItems[1].Text));
        });

        [Fact]
        public void DropFromTheColumnsMenuRemovesTheColumn() => Ui.Run(async () =>
        {
            var info = await View(await Ui.Front(), "drop_me");
            ClickCell(info, "gone", "colColumnName", MouseButtons.Right);
            MenuItem(info, "Drop").PerformClick();
            // The wait is for two messages; the assertion reads the second one, the success text.
            await Ui.Until(() => Ui.Messages.Count == 2);

            Assert.Equal(string.Format(Resources.ucTableInfo_ColumnDeletedSuccessfully, "gone"), Ui.Messages[1]);
            Assert.Equal(new[] { "id" }, info._ColumnInfoList.Select(c => c.ColumnName));
            // The information schema of the current database is checked, so the column must be
            // gone on the server and not only from the grid.
            Assert.Equal(0L, Convert.ToInt64(await Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND COLUMN_NAME = 'gone'")));
        });

        [Fact]
        public void RenameFromTheColumnsMenuRenamesAndRefusesATakenName() => Ui.Run(async () =>
        {
            var info = await View(await Ui.Front(), "rename_me");
            ClickCell(info, "old_name", "colColumnName", MouseButtons.Right);
            // The filler is queued before the menu click so the rename dialog finds the new name
            // waiting in its tNewName box.
            Ui.Dialogs.Enqueue(Ui.Fill("tNewName", "new_name"));
            MenuItem(info, "Rename").PerformClick();
            await Ui.Until(() => info._ColumnInfoList.Any(c => c.ColumnName == "new_name"));
            ClickCell(info, "new_name", "colColumnName", MouseButtons.Right);
            Ui.Dialogs.Enqueue(Ui.Fill("tNewName", "taken"));
            MenuItem(info, "Rename").PerformClick();
            // The successful first rename added no message, so the refusal for "taken" is the only
            // one and sits at index 0.
            await Ui.Until(() => Ui.Messages.Count == 1);

            Assert.Equal(Resources.ucDbPresentation_ColumnNameExists, Ui.Messages[0]);
            Assert.Equal(1L, Convert.ToInt64(await Scalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = 'rename_me' AND COLUMN_NAME = 'new_name'")));
        });

        [Fact]
        public void SavedConnectionIsReadBackBySettings() => Ui.Run(async () =>
        {
            var front = await Ui.Front();
            var settings = Ui.Get<ucSettings>(front, "ucSettings1");
            Ui.Get<XtraTabControl>(front, "xtraTabControl1").SelectedTabPage = Ui.Get<XtraTabPage>(front, "tpSettings");
            // The save button is disabled when the tab opens, as long as nothing has been changed.
            var unchangedOnOpen = !Ui.Get<BarButtonItem>(settings, "bbiSave").Enabled;
            Ui.Find(settings, "tPass").Text = "typed";
            Ui.Get<BarButtonItem>(settings, "bbiCancel").PerformClick();
            Assert.True(unchangedOnOpen);
            Assert.Equal("", Ui.Find(settings, "tPass").Text);
            Ui.Find(settings, "tName").Text = "second";
            Ui.Find(settings, "tConnectionString").Text = "Server=elsewhere";
            ((Button)Ui.Find(settings, "comAdd")).PerformClick();
            Ui.Get<BarButtonItem>(settings, "bbiSave").PerformClick();

            // A freshly built ucSettings is read, so the two names come from what was saved and
            // not from the open screen.
            var readBack = Ui.Get<ucDbList>(new ucSettings(), "ucDbList1")._TokenList;
            Assert.Equal(new[] { "test", "second" }, readBack.Select(c => c.Name));
            Assert.Equal("Server=elsewhere", readBack[1].ConnectionString);
            // Nothing is awaited in this test; this line only keeps the lambda asynchronous for
            // Ui.Run.
            await Task.CompletedTask;
        });

        [Fact]
        public void TableAddedTwiceGetsAnAlias() => Ui.Run(async () =>
        {
            var export = await Export(await Ui.Front(), "customers", "customers");

            // The second copy of a table gets its name with 1 appended, both in the model aliases
            // and in the diagram list headers.
            Assert.Equal(new[] { "customers", "customers1" }, Db(export).Tables.Select(t => t.TableAlias));
            Assert.Equal(new[] { "customers", "customers1" }, Diagram(export).Items.OfType<DiagramList>().Select(l => l.Header));
        });

        [Fact]
        public void RemovedTableTakesItsConnectionsAlong() => Ui.Run(async () =>
        {
            var front = await Ui.Front();
            var export = await Export(front, "customers", "orders", "customers");
            // Pressing two column texts in turn joins them, so these four presses make two
            // connections, orders.customer_id to customers.id and orders.customer_id to
            // customers1.id.
            foreach (var id in new[] { "orders.customer_id", "customers.id", "orders.customer_id", "customers1.id" })
            {
                ScreenTests.Press(Diagram(export), ScreenTests.ColumnText(Diagram(export), id));
            }
            Press(front, "comRemoveTable", "customers");

            Assert.Equal(string.Format(Resources.ucAccordionBtn_SureToRemoveTable, "customers"), Assert.Single(Ui.Messages));
            // After the removal two tables are left, with one connection ending at customers.id
            // and a single connector on the diagram.
            Assert.Equal(new[] { "customers", "orders" }, Db(export).Tables.Select(t => t.TableAlias));
            Assert.Equal("customers.id", Assert.Single(Db(export).Connections).To.Id);
            Assert.Single(Diagram(export).Items.OfType<DiagramConnector>());
        });

        [Fact]
        public void ResetTakesTheTablesAndTheirConditionsOffTheExport() => Ui.Run(async () =>
        {
            var front = await Ui.Front();
            var export = await Export(front, "customers");
            var filter = Ui.Get<Control>(export, "filterEditorControl1");
            var rows = filter.Controls.OfType<FlowLayoutPanel>().Single().Controls;
            Ui.Get<CheckButton>(export, "comShowFilter").PerformClick();
            ((Button)Ui.Find(filter, "add")).PerformClick();
            ((ComboBox)rows[0].Controls[0]).SelectedItem = "customers.name";
            Click(export, "comReset");
            await Export(front, "orders");
            ((Button)Ui.Find(filter, "add")).PerformClick();

            Assert.Equal(new[] { "orders" }, Db(export).Tables.Select(t => t.Name));
            // Filter fields are named as alias.column, and only the orders columns are offered
            // after the reset.
            Assert.Equal(new[] { "orders.id", "orders.customer_id", "orders.amount" }, ((ComboBox)Assert.Single(rows.Cast<Control>()).Controls[0]).Items.Cast<string>());
        });

        [Fact]
        public void TablesMenuSelectsAndUnselectsAllColumns() => Ui.Run(async () =>
        {
            var export = await Export(await Ui.Front(), "customers");
            var diagram = Diagram(export);
            ScreenTests.Press(diagram, ScreenTests.PointOf(diagram, i => i is DiagramList), MouseButtons.Right);
            // The captions differ in case ("Select All", "Unselect all"), and MenuItem compares
            // the text exactly.
            MenuItem(export, "Select All").PerformClick();
            var afterSelect = Db(export).Tables[0].Columns.Select(c => c.Selected).ToList();
            ScreenTests.Press(diagram, ScreenTests.PointOf(diagram, i => i is DiagramList), MouseButtons.Right);
            MenuItem(export, "Unselect all").PerformClick();

            Assert.Equal(new[] { true, true, true }, afterSelect);
            Assert.All(Db(export).Tables[0].Columns, c => Assert.False(c.Selected));
        });

        [Fact]
        public void ConnectedColumnsOfDifferentTypesAskBeforeTheExport() => Ui.Run(async () =>
        {
            var export = await Export(await Ui.Front(), "customers", "orders");
            ScreenTests.Press(Diagram(export), ScreenTests.ColumnText(Diagram(export), "orders.customer_id"));
            ScreenTests.Press(Diagram(export), ScreenTests.ColumnText(Diagram(export), "customers.id"));
            // The answer is set before the export, so the type question about int against long is
            // answered No and the export does not go ahead.
            Ui.Answer = DialogResult.No;
            Click(export, "comRunExport");
            await Ui.Until(() => Ui.Messages.Count == 1);

            Assert.Single(Db(export).Connections);
            Assert.Equal(string.Format(Resources.ucDetailExportMode_ConnectionDataTypeDifferent, "id", typeof(int), "customer_id", typeof(long)), Ui.Messages[0]);
        });

        [Fact]
        public void ScriptShowsTheQueryWithTheAdditionalCondition() => Ui.Run(async () =>
        {
            var export = await Export(await Ui.Front(), "customers");
            Select(export, "customers.name");
            var memo = Ui.Get<MemoEdit>(export, "memoEdit1");
            Click(export, "comShowScript");
            var plain = memo.Text;
            Ui.Get<CheckButton>(export, "comShowFilter").PerformClick();
            var filter = Ui.Get<Control>(export, "filterEditorControl1");
            ((Button)Ui.Find(filter, "add")).PerformClick();
            var row = filter.Controls.OfType<FlowLayoutPanel>().Single().Controls[0];
            ((ComboBox)row.Controls[0]).SelectedItem = "customers.name";
            row.Controls[2].Text = "Anna";
            Click(export, "comShowScript");

            Assert.Equal("SELECT [customers].[name]" + Environment.NewLine + "FROM [customers] AS [customers]", plain);
            // The filter row's text value is quoted as a string, and the WHERE clause comes on its
            // own line after the FROM.
            Assert.Equal(plain + Environment.NewLine + "WHERE [customers].[name] = 'Anna'", memo.Text);
            await Task.CompletedTask;
        });

        [Fact]
        public void PreviewShowsTheQuerysRows() => Ui.Run(async () =>
        {
            var export = await Export(await Ui.Front(), "customers");
            Select(export, "customers.name");
            Click(export, "comPreview");
            var preview = Ui.Get<ucDetailPresentationMode>(export, "ucDetailPresentationMode1");
            await Ui.Until(() => preview._GridDataSource is System.Data.DataTable);

            Assert.Equal(new[] { "Anna", "Bela", "Cili", "Dora" }, Grid(preview).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.True(preview._GridVisible);
        });

        [Fact]
        public void ExportWritesTheRowsToAFile() => Ui.Run(async () =>
        {
            // A fresh Guid file name makes sure no existing file stops the export.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            var export = await Export(await Ui.Front(), "customers");
            Select(export, "customers.id");
            Select(export, "customers.city");
            Ui.Dialogs.Enqueue(Ui.Fill("tFilePath", path));
            Click(export, "comRunExport");
            await Ui.Until(() => Ui.Messages.Count == 1);

            Assert.Equal(Resources.ucDetailExportMode_ExportFinished, Ui.Messages[0]);
            // Null cities are written as empty fields after the comma, and the header holds the
            // column names.
            Assert.Equal(new[] { "id,city", "1,", "2,", "3,Pecs", "4," }, File.ReadAllLines(path));
        });

        [Fact]
        public void CopyToDbCreatesATableOfTheRows() => Ui.Run(async () =>
        {
            var front = await Ui.Front();
            var export = await Export(front, "customers");
            Select(export, "customers.name");
            Ui.Dialogs.Enqueue(Ui.Fill("tTableName", "customer_copy"));
            Click(export, "comCopyToDb");
            await Ui.Until(() => Tables(front).Items.Cast<object>().Any(t => Tables(front).GetItemText(t) == "customer_copy"));

            Assert.Equal(Resources.ucDetailExportMode_ExportFinished, Assert.Single(Ui.Messages));
            // The copied column is named customers_name, built from the alias and the column name
            // joined by an underscore.
            Assert.Equal(4L, Convert.ToInt64(await Scalar("SELECT COUNT([customers_name]) FROM [customer_copy]")));

            // Seventy characters exceed the 64-character identifier limit of MySQL and MariaDB, so
            // the copy fails and the second message carries the server's "Incorrect table name"
            // error.
            Ui.Dialogs.Enqueue(Ui.Fill("tTableName", new string('n', 70)));
            Click(export, "comCopyToDb");
            await Ui.Until(() => Ui.Messages.Count == 2);
            Assert.StartsWith("Incorrect table name", Ui.Messages[1]);
        });
    }
}
