/*
 * Shows a table's columns in a grid and lets the user inspect or change a single column. Each
 * incoming column record is copied into an extended row that also carries a missing-value
 * percentage, which `_FetchMissingValueConditionsIfFirstTime` fills in once per assigned list.
 * Clicking the button cell of a numeric column loads statistics into a beak form. A click inside
 * that form opens a frequency distribution for the column the form holds. Right-clicking a row
 * stores its column name and opens a menu whose Rename and Drop handlers send commands through the
 * mediator, then edit `colList` in place and refresh the grid. The mediator is set only by the
 * two-argument constructor, and every handler that sends a request relies on it.
 */
using DataManagement;
using DataManagementApp;
using DataManagementApp.Database_Logic.Commands;
using DataManagementApp.Database_Logic.Queries;
using DataManagementApp.Entities;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraWaitForm;
using RhoLogic;
using RhoWinGUI;
using RhoWinGUI.Frames;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DataManagement.UserControls
{
    public partial class ucTableInfo : DevExpress.XtraEditors.XtraUserControl
    {
        public class TableColumnInfoExtended : DataManagementApp.Entities.TableColumnInfo
        {
            /// <summary>
            /// Starts at -1 until fetched. The designer's format rule tints the ColumnName cell
            /// when this value is at least 50, so -1 and 0 leave it plain and 72.5 highlights it.
            /// </summary>
            public decimal MissingValuePercentage { get; set; } = -1;
            /// <summary>
            /// Copies exactly these ten properties from the source record; any other base property
            /// keeps its default in the extended row.
            /// </summary>
            public TableColumnInfoExtended(DataManagementApp.Entities.TableColumnInfo ti)
            {
                Catalog = ti.Catalog;
                ColumnName = ti.ColumnName;
                DataType = ti.DataType;
                IsPrimaryKey = ti.IsPrimaryKey;
                TableSchema = ti.TableSchema;
                TableName = ti.TableName;
                IsNullable = ti.IsNullable;
                IsIdentity = ti.IsIdentity;
                MaxLength = ti.MaxLength;
                ColumnId = ti.ColumnId;
            }
        }
        /// <summary>
        /// A button editor with no buttons and a hidden text box, swapped into the button column so
        /// that rows without statistics show an empty cell.
        /// </summary>
        RepositoryItemButtonEdit emptyEditor;
        /// <summary>
        /// Guards the one-time fetch of missing-value percentages; it is reset whenever a new
        /// column list is assigned.
        /// </summary>
        private bool missingValueDataFetched = false;
        /// <summary>
        /// Set by a right-click on a row and read by the menu handlers; cleared when the popup
        /// closes and at the end of a completed rename.
        /// </summary>
        private string selectedColumnName = null;
        MediatR.IMediator mediator = null;
        /// <summary>
        /// Used as the target table when dropping a column; rename takes the table name from the
        /// first column record instead.
        /// </summary>
        public string TableName { get; set; } = "";
        public IEnumerable<DataManagementApp.Entities.TableColumnInfo> _ColumnInfoList
        {
            get
            {
                return colList;
            }
            // A null list becomes an empty one, so `colList` is never null after assignment. The
            // grid is rebound to the new extended rows, and the fetch flag is cleared so
            // percentages are loaded again.
            set
            {
                missingValueDataFetched = false;
                colList = value?.Select(t => new TableColumnInfoExtended(t)).ToList() ?? new();
                gridControl1.DataSource = colList;
            }
        }
        private List<TableColumnInfoExtended> colList = new List<TableColumnInfoExtended>();

        /// <summary>
        /// Leaves the mediator null and attaches no CustomRowCellEdit handler, so the button editor
        /// stays on every row here; the click handler still ignores non-numeric columns.
        /// </summary>
        public ucTableInfo()
        {
            InitializeComponent();
            emptyEditor = new RepositoryItemButtonEdit();
            emptyEditor.Buttons.Clear();
            emptyEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            gridControl1.RepositoryItems.Add(emptyEditor);
            ucTableStatistics1._FrequencyDistributionClicked += UcTableStatistics1__FrequencyDistributionClicked;
            popupMenu1.CloseUp += (sender, e) =>
            {
                selectedColumnName = null;
            };
            HideProgressPanel();
        }

        /// <summary>
        /// Besides the mediator and table name, this constructor anchors the statistics form at its
        /// top-right corner.
        /// </summary>
        public ucTableInfo(MediatR.IMediator _mediator, string _tableName)
        {
            InitializeComponent();
            
            TableName = _tableName;
            HideProgressPanel();
            missingValueDataFetched = false;
            ucTableStatistics1._FrequencyDistributionClicked += UcTableStatistics1__FrequencyDistributionClicked;
            
            emptyEditor = new RepositoryItemButtonEdit();
            emptyEditor.Buttons.Clear();
            emptyEditor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            gridControl1.RepositoryItems.Add(emptyEditor);
            ucTableStatistics1.Options.AnchorType = PopupToolWindowAnchor.TopRight;
            mediator = _mediator;
            // Decides per cell: only the button column of a non-numeric row gets `emptyEditor`,
            // which hides the glyph button there.
            gv.CustomRowCellEdit += (object s, CustomRowCellEditEventArgs e) =>
            {
                if (e.Column.Name == gridColumn1.Name)
                {
                    object? row = gv.GetRow(e.RowHandle);
                    
                    if (row is DataManagementApp.Entities.TableColumnInfo item)
                    {
                        if (!item.IsNumeric())
                        {
                            e.RepositoryItem = emptyEditor;
                        }
                    }
                }
            };
            popupMenu1.CloseUp += (sender, e) => { selectedColumnName = null; };
        }

        /// <summary>
        /// Acts only on the button column of a numeric row. Statistics are loaded before the form
        /// is shown, and the beak points at the bottom centre of the cell. For example, a cell with
        /// Left 600, Width 30 and Bottom 40 gives grid point (615, 40), which is then converted to
        /// screen coordinates.
        /// </summary>
        private async void gv_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            object? row = gv.GetFocusedRow();
            if (row != null && e.Column.FieldName == gridColumn1.FieldName)
            {
                var c = (DataManagementApp.Entities.TableColumnInfo)row;
                if(!c.IsNumeric())
                {
                    return;
                }
                await ucTableStatistics1._SetColumn(mediator, c, _ColumnInfoList.ToList());

                var viewInfo = gv.GetViewInfo() as GridViewInfo;
                ucTableStatistics1.OwnerControl = this;

                var cellInfo = viewInfo.GetGridCellInfo(e.RowHandle, e.Column);
                if (cellInfo != null)
                {
                    ucTableStatistics1.ShowBeakForm(gv.GridControl.PointToScreen(new Point(cellInfo.Bounds.Left + (cellInfo.Bounds.Width / 2), cellInfo.Bounds.Bottom)));
                }
            }
        }

        /// <summary>
        /// Uses the column the statistics form currently holds, and points the beak at the mouse
        /// location translated from the statistics control into screen coordinates.
        /// </summary>
        private async void UcTableStatistics1__FrequencyDistributionClicked(object sender, MouseEventArgs e)
        {
            await ucFrequencyDistribution1._SetColumn(mediator, ucTableStatistics1._SelectedColumnInfo);
            ucFrequencyDistribution1.OwnerControl = this;
            ucFrequencyDistribution1.ShowBeakForm(ucTableStatistics1.PointToScreen(e.Location));
        }

        private void ShowProgressPanel()
        {
            // Alpha 225 makes a mostly opaque white overlay that covers the whole control while it
            // is docked to fill.
            progressPanel1.BackColor = Color.FromArgb(225, Color.White);
            progressPanel1.Parent = this;
            progressPanel1.Dock = DockStyle.Fill;
            
            progressPanel1.Show();
        }

        private void HideProgressPanel()
        {
            progressPanel1.Hide();
        }

        /// <summary>
        /// The flag is set before the await, so a second call made while the query is still running
        /// returns at once. Columns missing from the returned dictionary get 0. If the response
        /// carries no data, every column gets 0, which replaces the -1 default.
        /// </summary>
        internal async Task _FetchMissingValueConditionsIfFirstTime()
        {
            if(missingValueDataFetched)
            {
                return;
            }
            gridControl1.DataSource = colList;
            missingValueDataFetched = true;
            Dictionary<string, decimal> dt = new();
            var response = await mediator.Send(new GetMissingValueDataQuery(colList.ToList<DataManagementApp.Entities.TableColumnInfo>()));
            if (response.Data != null)
            {
                dt = response.Data;
            }
            colList.ForEach(c =>
            {

                     c.MissingValuePercentage = dt.ContainsKey(c.ColumnName) ? dt[c.ColumnName] : 0;
                
            });
        }

        /// <summary>
        /// Re-initialises the grid inside a data-update block; any exception is caught and
        /// discarded.
        /// </summary>
        public void ForceInitialize()
        {
            try
            {
                gv.BeginDataUpdate();
                gridControl1.ForceInitialize();

                gv.EndDataUpdate();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only right clicks open the menu. If the row handle yields no extended row, the cast or
        /// the `ColumnName` read throws, the catch absorbs it, and no menu opens.
        /// </summary>
        private void gv_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    TableColumnInfoExtended tce = (TableColumnInfoExtended)gv.GetRow(e.RowHandle);
                    selectedColumnName = tce.ColumnName;
                    popupMenu1.ShowPopup(Cursor.Position);
                }
                catch { }

            }
        }

        /// <summary>
        /// The column name is copied before the confirmation dialog. A null response ends the
        /// handler silently. A failure shows the first server message, or a formatted fallback if
        /// there is none. On success the first matching row is removed and the grid is refreshed.
        /// </summary>
        private async void bbiDrop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (selectedColumnName == null)
            {
                return;
            }
            string colName = selectedColumnName;
            DialogResult result = MyMessageBox.ShowWarningQuestion(string.Format(Properties.Resources.ucTableInfo_SureToDeleteColumn, colName));
            if (result != DialogResult.Yes)
            {
                return;
            }
            var response = await mediator.Send(new DropColumnCommand(TableName, colName));
            if (response == null) return;
            if (!response.Successfull)
            {
                MyMessageBox.ShowError(response.MessageList?.FirstOrDefault() ?? string.Format(Properties.Resources.ucTableInfo_ColumnDropFailed, colName));
                return;
            }
            colList.Remove(colList.Where(t => t.ColumnName == colName).FirstOrDefault());
            gv.BeginDataUpdate();
            gridControl1.ForceInitialize();
            gv.EndDataUpdate();
            MyMessageBox.ShowInformation(string.Format(Properties.Resources.ucTableInfo_ColumnDeletedSuccessfully, colName));
        }

        /// <summary>
        /// The table name comes from the first column record, and an empty list ends the handler.
        /// The new name is checked against the current rows only after the dialog returns OK, using
        /// an exact string comparison. On success every row with the old name takes the new name.
        /// </summary>
        private async void bbiRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (selectedColumnName == null)
            {
                return;
            }
            string colName = selectedColumnName;
            string? tableName = null;
            if (colList != null && colList.Count() > 0)
            {
                tableName = colList.First().TableName;
            }
            if (tableName == null) return;
            ucRenameColumn uc = new(colName);
            uc._SetMediator(mediator);
            using (FrmSubmit frmD = new(null, uc, uc.IsValidRenameParameters, Task.FromResult(true)))
            {
                
                Program.ApplyApplicationIcon(frmD);
                if (frmD.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    var existing = colList.Where(c => c.ColumnName == uc.NewName);
                    if (existing != null && existing.Any())
                    {
                        MyMessageBox.ShowError(DataManagement.Properties.Resources.ucDbPresentation_ColumnNameExists);
                        return;
                    }
                }
                else
                {
                    return;
                }
                var response = await mediator.Send(new RenameColumnCommand(tableName, colName, uc.NewName));
                if (response != null && response.Successfull)
                {
                    foreach (var c in colList)
                    {
                        if (c.ColumnName == colName) c.ColumnName = uc.NewName;
                    }
                    gv.BeginDataUpdate();
                    gridControl1.ForceInitialize();
                    gv.EndDataUpdate();
                }
                else
                {
                    MyMessageBox.ShowError((response?.MessageList != null && response.MessageList.Any()) ? response.MessageList.First() : DataManagement.Properties.Resources.ucDbPresentation_ColumnRenameFailed);
                }
            }
            // Reached only when the dialog was confirmed and no duplicate name was found; the
            // earlier returns leave clearing to the popup's CloseUp handler.
            selectedColumnName = null;
        }

        
    }
}
