/*
 * Flyout panel that shows statistics for one table column on a list tab and a chart tab.
 * _SetColumn stores the mediator, the column and its sibling columns in fields, covers the panel
 * with a wait overlay, fetches the statistics on a background task, binds them to the list and
 * removes the overlay. The chart tab reads those same fields, so it has data only after _SetColumn
 * has run. Clicking the trailing '>>' row raises _FrequencyDistributionClicked, and hiding the
 * panel switches back to the list tab.
 */
using DataManagementApp.Database_Logic.Queries;
using DataManagementApp.Entities;
using DevExpress.XtraTab;
using MediatR;

namespace DataManagement.UserControls
{
    /// <summary>
    /// Flyout Panel for Statistics regarding a table column
    /// </summary>
    public class ucTableStatistics : DevExpress.Utils.FlyoutPanel
    {
        #region fields
        private List<TableColumnInfo>? _allTableColumns;
        private IMediator? _mediator;
        public TableColumnInfo? _SelectedColumnInfo { get; set; }        
        #endregion fields

        private System.ComponentModel.IContainer? components;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.Utils.Html.HtmlTemplate htmlTemplate1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage tpBasicStats;
        private XtraTabPage tpChart;
        private ucColumnChart ucColumnChart1;

        #region methods
        public ucTableStatistics()
        {
            InitializeComponent();
            // The overlay starts visible, so the panel reads as loading until the first _SetColumn
            // call hides it.
            this.ShowWaitPanel();
            listBoxControl1.MouseDown += (sender, e) =>
            {
                this.CheckIfFrequencyDistributionClicked(e);
            };

            this.VisibleChanged += (sender, e) => 
            {
                // Returning to the list tab on hide means the chart is reloaded only when the user
                // picks Chart again.
                if(!this.Visible)
                {
                    this.xtraTabControl1.SelectedTabPage = this.tpBasicStats;
                }
            };
        }
        
        private void ShowWaitPanel()
        {
            this.progressPanel1.BackColor = Color.FromArgb(225, Color.White); // colorize layer color
            this.progressPanel1.Parent = this; // overlay on top of control to be filled
            this.progressPanel1.BringToFront(); // a new child goes behind the fill-docked panel
            this.progressPanel1.Dock = DockStyle.Fill; // fill parent
            this.progressPanel1.Show();
        }

        public async Task _SetColumn(IMediator mediator ,TableColumnInfo col, List<TableColumnInfo> allTableColumns)
        {
            this._SelectedColumnInfo = col;
            this._allTableColumns = allTableColumns;
            this._mediator = mediator;
            // The fields are already overwritten, so after a null mediator a later switch to Chart
            // passes null as the mediator too.
            if(mediator is null) 
            {
                this.Hide();
                return;
            }

            this.labelControl1.Text = col.ColumnName;
            this.ShowWaitPanel();

            StatisticResults? result = new StatisticResults();
            // The query runs off the UI thread, and the await completes before listBoxControl1 and
            // progressPanel1 are touched.
            await Task.Run( async () =>
            {
                var response = await mediator.Send(new GetColumnStatisticResultsQuery(col.TableName, col.ColumnName));
                // A missing response, a missing list or an empty list each yield a fresh
                // StatisticResults instead of the response data.
                if (response?.Data is null || response.Data.StatisticsItemList == null || response.Data.StatisticsItemList.Count() == 0)
                {
                    result = new StatisticResults();
                }
                else
                {
                    result = response.Data;
                }
                // This runs after result is chosen and appends to the response's own list; when
                // that list had items it is result's list, so e.g. four statistics bind as five
                // rows with '>>' last.
                response?.Data?.StatisticsItemList?.Add(new StatisticsResultItem { Title = Properties.Resources.ucTableStatistics_ShowFreqDistribution, Value = ">>" });
            });

            this.listBoxControl1.DataSource = result?.StatisticsItemList;

            this.progressPanel1.Hide();

            // SelectedPageChanging does not fire when Chart is already the open tab, so the chart
            // is refreshed here.
            if(xtraTabControl1.SelectedTabPage == tpChart)
            {
                await this.ucColumnChart1._SetTableColumn(_mediator, _SelectedColumnInfo, null, _allTableColumns);
            }
        }

        private void CheckIfFrequencyDistributionClicked(MouseEventArgs e)
        {
            // Mouse down selects the row under the pointer so SelectedItem is the clicked row.
            this.listBoxControl1.SelectedIndex = listBoxControl1.IndexFromPoint(e.Location);
            if (this.listBoxControl1.SelectedItem is StatisticsResultItem t)
            {
                // The row is matched by its Title against the resource text, not by its position.
                if (t.Title == Properties.Resources.ucTableStatistics_ShowFreqDistribution)
                {
                    _FrequencyDistributionClicked?.Invoke(this, e);
                }
            }
        }
        #endregion

        #region events
        public event MouseEventHandler? _FrequencyDistributionClicked;

        #endregion


        private async void xtraTabControl1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // The chart loads as the Chart tab is being opened, from the fields _SetColumn stored.
            if(e.Page == tpChart)
            {
                await ucColumnChart1._SetTableColumn(_mediator, _SelectedColumnInfo, null, _allTableColumns);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTableStatistics));
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.htmlTemplate1 = new DevExpress.Utils.Html.HtmlTemplate();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.flyoutPanelControl1 = new DevExpress.Utils.FlyoutPanelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.xtraTabControl1 = new XtraTabControl();
            this.tpBasicStats = new XtraTabPage();
            this.tpChart = new XtraTabPage();
            this.ucColumnChart1 = new ucColumnChart();
            ((System.ComponentModel.ISupportInitialize)this.listBoxControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.flyoutPanelControl1).BeginInit();
            this.flyoutPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tpBasicStats.SuspendLayout();
            this.tpChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.listBoxControl1.Dock = DockStyle.Fill;
            this.listBoxControl1.HtmlTemplates.AddRange(new DevExpress.Utils.Html.HtmlTemplate[] { this.htmlTemplate1 });
            this.listBoxControl1.ItemHeight = 29;
            this.listBoxControl1.Location = new Point(0, 0);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.Size = new Size(331, 225);
            this.listBoxControl1.TabIndex = 0;
            // 
            // htmlTemplate1
            // 
            this.htmlTemplate1.Name = "htmlTemplate1";
            this.htmlTemplate1.Styles = resources.GetString("htmlTemplate1.Styles");
            this.htmlTemplate1.Template = resources.GetString("htmlTemplate1.Template");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = Color.SteelBlue;
            this.labelControl1.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point);
            this.labelControl1.Appearance.ForeColor = Color.White;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = DockStyle.Top;
            this.labelControl1.Location = new Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(333, 27);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Column Name";
            // 
            // flyoutPanelControl1
            // 
            this.flyoutPanelControl1.Controls.Add(this.progressPanel1);
            this.flyoutPanelControl1.Controls.Add(this.xtraTabControl1);
            this.flyoutPanelControl1.Controls.Add(this.labelControl1);
            this.flyoutPanelControl1.Dock = DockStyle.Fill;
            this.flyoutPanelControl1.FlyoutPanel = this;
            this.flyoutPanelControl1.Location = new Point(0, 0);
            this.flyoutPanelControl1.Name = "flyoutPanelControl1";
            this.flyoutPanelControl1.Size = new Size(337, 281);
            this.flyoutPanelControl1.TabIndex = 0;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.ContentAlignment = ContentAlignment.MiddleCenter;
            this.progressPanel1.Cursor = Cursors.WaitCursor;
            this.progressPanel1.Location = new Point(48, 98);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new Size(246, 66);
            this.progressPanel1.TabIndex = 2;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = TabHeaderLocation.Bottom;
            this.xtraTabControl1.HeaderOrientation = TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new Point(2, 29);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tpBasicStats;
            this.xtraTabControl1.Size = new Size(333, 250);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.tpBasicStats, this.tpChart });
            this.xtraTabControl1.SelectedPageChanging += new TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            // 
            // tpBasicStats
            // 
            this.tpBasicStats.Controls.Add(this.listBoxControl1);
            this.tpBasicStats.Name = "tpBasicStats";
            this.tpBasicStats.Size = new Size(331, 225);
            this.tpBasicStats.Text = "Basic Stats";
            // 
            // tpChart
            // 
            this.tpChart.Controls.Add(this.ucColumnChart1);
            this.tpChart.Name = "tpChart";
            this.tpChart.Size = new Size(331, 225);
            this.tpChart.Text = "Chart";
            // 
            // ucColumnChart1
            // 
            this.ucColumnChart1.Dock = DockStyle.Fill;
            this.ucColumnChart1.Location = new Point(0, 0);
            this.ucColumnChart1.Name = "ucColumnChart1";
            this.ucColumnChart1.Size = new Size(331, 225);
            this.ucColumnChart1.TabIndex = 0;
            // 
            // ucTableStatistics
            // 
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flyoutPanelControl1);
            this.Name = "ucTableStatistics";
            this.Size = new Size(337, 281);
            ((System.ComponentModel.ISupportInitialize)this.listBoxControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.flyoutPanelControl1).EndInit();
            this.flyoutPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tpBasicStats.ResumeLayout(false);
            this.tpChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
    } // class
} // namespace
