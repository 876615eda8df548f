// Stand-in for DevExpress.XtraGrid (no registry here serves DevExpress): a grid view over the
// Windows Forms DataGridView, with columns, format rules, cell buttons and the row events.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// GridControl wraps one DataGridView. Bind has the GridView rebuild that grid's columns from
    /// its own and then binds the data afresh. The GridView turns the grid's click, formatting and
    /// painting events into its row events, format rules and button cells.
    /// </summary>
    public class GridFormatRule
    {
        public GridColumn? Column { get; set; }
        public GridColumn? ColumnApplyTo { get; set; }
        public string Name { get; set; } = "";
        public FormatConditionRuleValue? Rule { get; set; }
    }

    /// <summary>Shows its MainView's rows in a DataGridView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        object? dataSource;
        GridView? mainView;
        /// <summary>
        /// The grid is always read-only here, whatever OptionsBehavior.Editable or the column
        /// options say, unlike DevExpress, where cells can be edited by default.
        /// </summary>
        internal readonly DataGridView Grid = new()
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, BackgroundColor = SystemColors.Window
        };
        public GridControl() { Controls.Add(Grid); }
        public List<RepositoryItem> RepositoryItems { get; } = new();
        public List<BaseView> ViewCollection { get; } = new();
        public object? DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public GridView? MainView { get => mainView; set { mainView = value; if (value != null) value.GridControl = this; } }
        public void ForceInitialize() => Bind();

        internal void Bind()
        {
            Grid.DataSource = null;
            mainView?.BuildColumns();
            // A new binding source each time, so that the rows are read afresh from the list.
            Grid.DataSource = dataSource == null ? null : new BindingSource { DataSource = dataSource };
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Bind();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
    }

    public class GridColumn
    {
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public RepositoryItem? ColumnEdit { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public AppearanceObject AppearanceCell { get; } = new();
        public AppearanceObject AppearanceHeader { get; } = new();
        public OptionsColumn OptionsColumn { get; } = new();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowForFocusedRow, ShowAlways }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem? item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem? RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridViewAppearances { public AppearanceObject HorzLine { get; } = new(); }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsView
    {
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    /// <summary>The rows of the grid: with no columns defined, every column of the data source shows.</summary>
    public class GridView : BaseView
    {
        GridControl? gridControl;
        public GridViewAppearances Appearance { get; } = new();
        public BorderStyles BorderStyle { get; set; }
        public List<GridColumn> Columns { get; } = new();
        public List<GridFormatRule> FormatRules { get; } = new();
        public GridOptionsBehavior OptionsBehavior { get; } = new();
        public GridOptionsView OptionsView { get; } = new();
        public event RowClickEventHandler? RowClick;
        public event RowCellClickEventHandler? RowCellClick;
        public event CustomRowCellEditEventHandler? CustomRowCellEdit;

        public GridControl? GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value || value == null) return;
                gridControl = value;
                var grid = value.Grid;
                grid.CellMouseClick += (s, e) =>
                {
                    if (e.RowIndex < 0) return;
                    var args = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                    RowClick?.Invoke(this, new RowClickEventArgs(args, e.RowIndex));
                    if (e.ColumnIndex >= 0 && grid.Columns[e.ColumnIndex].Tag is GridColumn column)
                        RowCellClick?.Invoke(this, new RowCellClickEventArgs(args, e.RowIndex, column));
                };
                grid.CellFormatting += (s, e) => FormatCell(e);
                grid.CellPainting += (s, e) => PaintButtonCell(e);
            }
        }

        internal void BuildColumns()
        {
            var grid = gridControl!.Grid;
            grid.Columns.Clear();
            grid.AutoGenerateColumns = Columns.Count == 0;
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var col = new DataGridViewTextBoxColumn
                {
                    Name = c.Name, DataPropertyName = c.FieldName, Width = c.Width, Tag = c,
                    HeaderText = c.OptionsColumn.ShowCaption ? (string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption) : "",
                    AutoSizeMode = c.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.Fill
                };
                if (c.AppearanceCell.Options.UseForeColor) col.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                grid.Columns.Add(col);
            }
        }

        static object? ValueOf(object? row, string field)
        {
            if (row == null) return null;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            return TypeDescriptor.GetProperties(row)[field]?.GetValue(row);
        }

        void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || gridControl!.Grid.Columns[e.ColumnIndex].Tag is not GridColumn column) return;
            foreach (var rule in FormatRules)
            {
                // Only the BackColor of a matching rule is applied, and only to ColumnApplyTo.
                // DevExpress applies the rule's whole appearance.
                if (rule.ColumnApplyTo == column && rule.Rule != null && rule.Column != null
                    && rule.Rule.Matches(ValueOf(GetRow(e.RowIndex), rule.Column.FieldName)) && rule.Rule.Appearance.Options.UseBackColor)
                {
                    e.CellStyle.BackColor = rule.Rule.Appearance.BackColor;
                }
            }
        }

        void PaintButtonCell(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || gridControl!.Grid.Columns[e.ColumnIndex].Tag is not GridColumn column || column.ColumnEdit == null) return;
            var args = new CustomRowCellEditEventArgs(e.RowIndex, column, column.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            e.PaintBackground(e.ClipBounds, false);
            // One button with a fixed glyph stands for all of the editor's buttons, whatever their
            // number, kind or images. The cell's text is not drawn even when TextEditStyle is
            // Standard, where DevExpress shows it beside each button.
            if (args.RepositoryItem is RepositoryItemButtonEdit edit && edit.Buttons.Any(b => b.Visible))
            {
                var r = Rectangle.Inflate(e.CellBounds, -4, -3);
                ControlPaint.DrawButton(e.Graphics, r, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, "Σ", e.CellStyle.Font, r, Color.SteelBlue, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            e.Handled = true;
        }

        public object? GetRow(int rowHandle)
        {
            var grid = gridControl?.Grid;
            return grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count ? grid.Rows[rowHandle].DataBoundItem : null;
        }

        public object? GetFocusedRow() => gridControl?.Grid.CurrentRow?.DataBoundItem;

        public ViewInfo.GridViewInfo GetViewInfo() => new(this);

        /// <summary>
        /// BeginDataUpdate does nothing, and EndDataUpdate rebinds, which rebuilds the columns and
        /// resets the current row and any widths the user set. In DevExpress the pair only holds
        /// back refreshes while the data changes.
        /// </summary>
        public void BeginDataUpdate() { }
        public void EndDataUpdate() => gridControl?.Bind();

        public void BestFitColumns() => gridControl?.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridCellInfo
    {
        public GridCellInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }

    public class GridViewInfo
    {
        readonly GridView view;
        public GridViewInfo(GridView view) { this.view = view; }

        /// <summary>The cell's bounds in the grid control's coordinates, or null when the column is not shown.</summary>
        public GridCellInfo? GetGridCellInfo(int rowHandle, GridColumn column)
        {
            var grid = view.GridControl!.Grid;
            var col = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            return col == null ? null : new GridCellInfo(grid.GetCellDisplayRectangle(col.Index, rowHandle, false));
        }
    }
}
