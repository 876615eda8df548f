/*
 * Grid of a query's rows with a row-limit box above it. Setting _GridDataSource shows or hides the
 * grid and writes a row count into the title. The check box and the number box together form
 * _TopRows, and user changes to either raise _TopRowsChanged.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DataManagement.UserControls
{
    /// <summary>
    /// Rows of a query in a grid, with a box that limits how many are read. The grid shows once it
    /// has rows to show.
    /// </summary>
    public class ucDetailPresentationMode : XtraUserControl
    {
        private GridControl gridControl1;
        private GridView gridView1;
        private LabelControl lTitle;
        private CheckEdit cUseTopRows;
        private NumericUpDown nTopRows;
        private Panel pTop;
        /// <summary>
        /// True while the properties below set the editors, so programmatic changes do not raise
        /// _TopRowsChanged.
        /// </summary>
        private bool settingValues;

        public ucDetailPresentationMode()
        {
            InitializeComponent();
        }

        public event EventHandler? _TopRowsChanged;

        public bool NeverShowColumnRelationStatistics { get; set; }

        public object? _GridDataSource
        {
            get => gridControl1.DataSource;
            set
            {
                gridControl1.DataSource = value;
                _GridVisible = value != null;
                // Only a DataTable gets a count, e.g. 42 rows give "42 rows"; any other source
                // leaves the title empty.
                lTitle.Text = value is System.Data.DataTable table ? table.Rows.Count + " rows" : "";
            }
        }

        public bool _GridVisible { get => gridControl1.Visible; set => gridControl1.Visible = value; }

        public bool _TitleVisible { get => lTitle.Visible; set => lTitle.Visible = value; }

        public bool _UseTopRows
        {
            get => cUseTopRows.Checked;
            set { settingValues = true; cUseTopRows.Checked = value; settingValues = false; }
        }

        /// <summary>The row limit; 0 when the limit is off.</summary>
        public int _TopRows
        {
            get => _UseTopRows ? (int)nTopRows.Value : 0;
            // Clamped to the box's range of 1 to 1000000, since NumericUpDown throws on values
            // outside it; e.g. 0 becomes 1.
            set { settingValues = true; nTopRows.Value = Math.Max(nTopRows.Minimum, Math.Min(nTopRows.Maximum, value)); settingValues = false; }
        }

        public void BestFitColumns()
        {
            gridView1.BestFitColumns();
        }

        private void TopRows_Changed(object sender, EventArgs e)
        {
            // Runs for both editors, so the number box is enabled exactly when the limit is
            // ticked.
            nTopRows.Enabled = cUseTopRows.Checked;
            if (!settingValues)
            {
                _TopRowsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            gridControl1 = new GridControl { Dock = DockStyle.Fill, Name = "gridControl1" };
            gridView1 = new GridView();
            gridControl1.MainView = gridView1;
            lTitle = new LabelControl { Dock = DockStyle.Left, AutoSize = false, Width = 120, Name = "lTitle" };
            cUseTopRows = new CheckEdit { Dock = DockStyle.Right, Width = 90, Name = "cUseTopRows" };
            cUseTopRows.Properties.Caption = "Top rows";
            nTopRows = new NumericUpDown { Dock = DockStyle.Right, Width = 80, Minimum = 1, Maximum = 1000000, Name = "nTopRows" };
            cUseTopRows.CheckedChanged += TopRows_Changed;
            nTopRows.ValueChanged += TopRows_Changed;
            pTop = new Panel { Dock = DockStyle.Top, Height = 26 };
            pTop.Controls.AddRange(new Control[] { lTitle, cUseTopRows, nTopRows });
            Controls.Add(gridControl1);
            Controls.Add(pTop);
            Name = "ucDetailPresentationMode";
            Size = new Size(400, 300);
        }
    }
}
