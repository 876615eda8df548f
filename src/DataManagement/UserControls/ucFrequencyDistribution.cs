/*
 * Flyout that lists a column's frequency classes. _SetColumn clears the list, queries the classes
 * through the mediator and adds one row per class with its interval and count. Interval also
 * supplies ucColumnChart's bar labels.
 */
using System.Globalization;
using DataManagementApp.Database_Logic.Queries;
using DataManagementApp.Entities;
using MediatR;

namespace DataManagement.UserControls
{
    /// <summary>
    /// Flyout Panel listing the class intervals of a numeric column with the count of values in each.
    /// </summary>
    public class ucFrequencyDistribution : DevExpress.Utils.FlyoutPanel
    {
        private ListView listView1;

        public ucFrequencyDistribution()
        {
            InitializeComponent();
        }

        public async Task _SetColumn(IMediator mediator, TableColumnInfo? col)
        {
            listView1.Items.Clear();
            if (mediator is null || col is null)
            {
                return;
            }

            var response = await mediator.Send(new GetColumnFrequencyDistributionQuery(col.TableName, col.ColumnName));
            foreach (var c in response?.Data ?? new List<FrequencyClass>())
            {
                listView1.Items.Add(new ListViewItem(new[] { Interval(c), c.Count.ToString() }));
            }
        }

        internal static string Interval(FrequencyClass c)
        {
            // Both bounds use at most two decimals and a point as separator, e.g. 1.5 and 3.333
            // give "1.5 - 3.33".
            return c.LowerBound.ToString("0.##", CultureInfo.InvariantCulture) + " - " + c.UpperBound.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private void InitializeComponent()
        {
            listView1 = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "listView1" };
            listView1.Columns.Add("Class", 170);
            listView1.Columns.Add("Count", 90);
            Controls.Add(listView1);
            Controls.Add(new Label { Text = "Frequency distribution", Dock = DockStyle.Top, Height = 27, BackColor = Color.SteelBlue, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter });
            Name = "ucFrequencyDistribution";
            Size = new Size(300, 395);
        }
    }
}
