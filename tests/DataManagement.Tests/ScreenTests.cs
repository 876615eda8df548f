/*
 * Drives the real user controls on Ui's shared UI thread: the name dialogs, the export settings,
 * the connection list and the export diagram. Each test sets text boxes or presses buttons found
 * by name. It then compares the validation results with the message box texts that Ui's responder
 * recorded in order, so every refused input shows exactly one message and an accepted one shows
 * none. The diagram test locates column text by scanning the diagram for hit items, and it sends
 * mouse and key events through protected methods by reflection.
 */
using DataManagement.Properties;
using DataManagement.UserControls;
using DataManagementApp.Database_Logic.Dto;
using DevExpress.XtraDiagram;
using Xunit;

namespace DataManagement.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void NameDialogsRefuseEmptyRepeatedWrongAndTakenNames() => Ui.Run(async () =>
        {
            var rename = new ucRenameColumn("city");
            var copy = new ucSettingsCopyViewToDb();
            var results = new List<bool>();
            // The names tried are empty, equal to the current name "city", containing a space, and
            // a valid underscore name. Only the last passes.
            foreach (var name in new[] { "", "city", "new name", "new_name" })
            {
                Ui.Find(rename, "tNewName").Text = name;
                // The rename check is called with a null mediator.
                results.Add(await rename.IsValidRenameParameters(null));
            }
            // "a-b" fails on its hyphen, and "Customers" is refused as an existing table. That
            // check goes through the mediator built on the test database.
            foreach (var name in new[] { "", "a-b", "Customers", "fresh_table" })
            {
                Ui.Find(copy, "tTableName").Text = name;
                results.Add(await copy.IsValid(Ui.Mediator()));
            }

            // Eight checks and six refusals: the six messages below line up one-to-one with the
            // false results, in the same order.
            Assert.Equal(new[] { false, false, false, true, false, false, false, true }, results);
            Assert.Equal(new[] { Resources.ucDbPresentation_EmptyColumnName, Resources.ucDbPresentation_ColumnNameIsSame, Resources.ucDbPresentation_ColumnNameWrongChars,
                Resources.ucDbPresentation_EmptyTableName, Resources.ucDbPresentation_TableNameWrongChars, Resources.ucDbPresentation_TableNameExists }, Ui.Messages);
        });

        [Fact]
        public void ExportSettingsRefuseAnEmptyPathAMissingFolderAndAnEmptyQuery() => Ui.Run(async () =>
        {
            var settings = new ucExportSettingsBeforeRun();
            var table = new TableDefinition { Name = "customers", TableAlias = "customers", Columns = { new ColumnDefinition { TableAlias = "customers", Name = "id" } } };
            var db = new DatabaseDefinition(new[] { table }, new ConnectionDefinition[0]);
            var results = new List<bool>();
            // The three paths are empty, inside a folder that does not exist, and a file in the
            // temp folder. The third still fails, because no column is selected yet and the query
            // is empty.
            foreach (var path in new[] { "", "/no/such/folder/x.csv", Path.Combine(Path.GetTempPath(), "x.csv") })
            {
                Ui.Find(settings, "tFilePath").Text = path;
                // The database is set again after each path, with an empty filter.
                settings.Set_Database(db, "");
                results.Add(await settings._IsValid(null));
            }
            // Selecting id gives a non-empty query, so the fourth check passes with the
            // temp-folder path still in the box.
            table.Columns[0].Selected = true;
            settings.Set_Database(db, "");
            results.Add(await settings._IsValid(null));

            Assert.Equal(new[] { false, false, false, true }, results);
            Assert.Equal(new[] { Resources.ucExportSettingsBeforeRun_FilePathCannotBeEmpty, Resources.ucExportSettingsBeforeRun_FolderNotExists,
                Resources.ucExportSettingsBeforeRun_QueryStringCannotBeEmpty }, Ui.Messages);
        });

        [Fact]
        public void ConnectionListRefusesARepeatedNameAndAsksBeforeRemoving() => Ui.Run(async () =>
        {
            var list = new ucDbList();
            int changes = 0;
            list._Changed += (s, e) => changes++;
            // Add is pressed twice with the same name. The second press is refused with
            // AlreadyInTheList.
            Ui.Find(list, "tName").Text = "db";
            ((Button)Ui.Find(list, "comAdd")).PerformClick();
            ((Button)Ui.Find(list, "comAdd")).PerformClick();
            ((ListBox)Ui.Find(list, "lbConnections")).SelectedIndex = 0;
            // The first Remove is answered No and keeps the connection. The second is answered Yes
            // and removes it. Both show the same question.
            Ui.Answer = DialogResult.No;
            ((Button)Ui.Find(list, "comRemove")).PerformClick();
            Ui.Answer = DialogResult.Yes;
            ((Button)Ui.Find(list, "comRemove")).PerformClick();

            Assert.Empty(list._TokenList);
            // Two changes, one add and one remove: the refused add and the declined remove raise
            // no change event.
            Assert.Equal(2, changes);
            Assert.Equal(new[] { Resources.ucDbList_AlreadyInTheList, Resources.ucDbList_SureToRemoveSelectedConnection, Resources.ucDbList_SureToRemoveSelectedConnection }, Ui.Messages);
            // Nothing else in the body awaits, so this gives the async lambda an await.
            await Task.CompletedTask;
        });

        /// <summary>The point of the diagram where a press hits the item that matches.</summary>
        internal static Point PointOf(DiagramControl diagram, Func<DiagramItem, bool> match)
        {
            // Scans every 4 pixels down and every 8 across, starting at the top left. It returns
            // the first grid point whose hit item matches, so an item smaller than the step can be
            // missed.
            for (int y = 0; y < diagram.Height; y += 4)
            {
                for (int x = 0; x < diagram.Width; x += 8)
                {
                    var hit = diagram.CalcHitItem(new Point(x, y));
                    if (hit != null && match(hit)) return new Point(x, y);
                }
            }
            throw new InvalidOperationException("Nothing on the diagram matches.");
        }

        /// <summary>
        /// Matches a column's content item: its tag is "CONTENT_Tag" and its data context is the
        /// ColumnDefinition with that Id, such as "orders.customer_id".
        /// </summary>
        internal static Point ColumnText(DiagramControl diagram, string id)
            => PointOf(diagram, i => i.Tag as string == "CONTENT_Tag" && (i.DataContext as ColumnDefinition)?.Id == id);

        internal static void Press(Control control, Point point, MouseButtons button = MouseButtons.Left)
        {
            // One click and no wheel delta. The same arguments go to mouse down and mouse up, so
            // the pair acts as a single press at that point.
            var args = new MouseEventArgs(button, 1, point.X, point.Y, 0);
            // OnMouseDown and OnMouseUp are protected, so they are reached through Ui.Call's
            // reflection.
            Ui.Call(control, "OnMouseDown", args);
            Ui.Call(control, "OnMouseUp", args);
        }

        [Fact]
        public void TwoPressesConnectColumnsAndEscCancelsAWaitingConnection() => Ui.Run(async () =>
        {
            // Front shows the main form and returns once its table list has been filled from the
            // test database.
            var front = await Ui.Front();
            var export = Ui.Get<ucDetailExportMode>(front, "ucDetailExportMode1");
            Ui.Get<DevExpress.XtraTab.XtraTabControl>(front, "xtraTabControl1").SelectedTabPage = Ui.Get<DevExpress.XtraTab.XtraTabPage>(front, "tpExport");
            await export._AddTableToDatabase("customers");
            await export._AddTableToDatabase("orders");
            var diagram = Ui.Get<DiagramControl>(export, "diagramControl");
            await Ui.Until(() => diagram.Width > 0);

            // The first press starts a connection at orders.customer_id, and the second completes
            // it at customers.id. The third starts a new waiting connection from orders.amount.
            Press(diagram, ColumnText(diagram, "orders.customer_id"));
            Press(diagram, ColumnText(diagram, "customers.id"));
            Press(diagram, ColumnText(diagram, "orders.amount"));
            // 0x100 is the Windows key-down message, sent with Escape as its key.
            var msg = new Message { Msg = 0x100, WParam = (IntPtr)Keys.Escape };
            // Escape cancels the connection waiting from orders.amount, so the press on
            // customers.name does not complete one.
            Ui.Call(export, "ProcessCmdKey", msg, Keys.Escape);
            Press(diagram, ColumnText(diagram, "customers.name"));

            // Exactly one connection exists in the model and one connector on the diagram, both
            // from the first two presses.
            var connection = Assert.Single(Ui.Get<DatabaseDefinition>(export, "Database").Connections);
            Assert.Equal(("orders.customer_id", "customers.id"), (connection.From.Id, connection.To.Id));
            Assert.Single(diagram.Items.OfType<DiagramConnector>());
            // The connector shows "*" at its begin label and "1" at its end label, the marks the
            // relation operator gives a non-key end and a key end.
            Assert.Equal(("*", "1"), (diagram.Items.OfType<DiagramConnector>().Single().BeginLeftLabel, diagram.Items.OfType<DiagramConnector>().Single().EndLeftLabel));
        });
    }
}
