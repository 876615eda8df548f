/*
 * Bar chart of a column's frequency classes. _SetTableColumn fetches the classes through the
 * mediator and invalidates the control. OnPaint then draws one bar per class, scaled to the
 * largest count, with the count above each bar and the class interval below it.
 */
using DataManagementApp.Database_Logic.Queries;
using DataManagementApp.Entities;
using MediatR;

namespace DataManagement.UserControls
{
    /// <summary>
    /// Draws a column's frequency distribution as labelled bars.
    /// </summary>
    public class ucColumnChart : DevExpress.XtraEditors.XtraUserControl
    {
        private List<FrequencyClass> classes = new List<FrequencyClass>();

        public ucColumnChart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public async Task _SetTableColumn(IMediator? mediator, TableColumnInfo? col, object? other, List<TableColumnInfo>? allColumns)
        {
            // Cleared first, so a missing mediator, a missing column or an empty response leaves
            // an empty chart.
            classes = new List<FrequencyClass>();
            if (mediator != null && col != null)
            {
                var response = await mediator.Send(new GetColumnFrequencyDistributionQuery(col.TableName, col.ColumnName));
                classes = response?.Data ?? classes;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (classes.Count == 0)
            {
                return;
            }

            // At least 1, so all-zero counts draw flat bars instead of dividing by zero.
            int max = Math.Max(1, classes.Max(c => c.Count));
            float barWidth = (float)(Width - 20) / classes.Count;
            float chartHeight = Height - 50;
            for (int i = 0; i < classes.Count; i++)
            {
                float h = chartHeight * classes[i].Count / max;
                // The chart keeps 10 px at each side, 20 px above for counts and 30 px below for
                // labels. Example: Width 420, Height 250 and 4 classes give barWidth 100 and
                // chartHeight 200; a count of 5 with max 10 gives h 100, so bar 1 starts at x 112,
                // y 120 and is 96 px wide.
                var bar = new RectangleF(10 + i * barWidth + 2, 20 + chartHeight - h, barWidth - 4, h);
                e.Graphics.FillRectangle(Brushes.SteelBlue, bar);
                var countBox = new Rectangle((int)bar.X, (int)bar.Y - 16, (int)bar.Width, 16);
                TextRenderer.DrawText(e.Graphics, classes[i].Count.ToString(), Font, countBox, Color.Black, TextFormatFlags.HorizontalCenter);
                var labelBox = new Rectangle((int)bar.X, (int)(20 + chartHeight + 2), (int)bar.Width, 28);
                TextRenderer.DrawText(e.Graphics, ucFrequencyDistribution.Interval(classes[i]), Font, labelBox, Color.DimGray, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
            }
        }
    }
}
