/*
 * Runs the program's database requests through the mediator from Ui.Mediator against test tables
 * (customers with four rows, measures with nine rows, and an empty table) and checks the replies
 * without opening any window. Failures arrive in different shapes. Drop, rename and the script
 * check return a ResponseResult with Successfull false and the server's text in MessageList. The
 * table copy lets a MySqlConnector exception through. Export reports with a result Message or with
 * null.
 */
using DataManagementApp.Database_Logic.Commands;
using DataManagementApp.Database_Logic.Dto;
using DataManagementApp.Database_Logic.Queries;
using DataManagementApp.Entities;
using RhoProgressReport;
using Xunit;

namespace DataManagement.Tests
{
    public class BackendTests
    {
        readonly MediatR.IMediator mediator = Ui.Mediator();

        [Fact]
        public async Task ChangesOfAMissingColumnOrATakenTableNameFailWithTheServersMessage()
        {
            var drop = await mediator.Send(new DropColumnCommand("customers", "no_such_column"));
            var rename = await mediator.Send(new RenameColumnCommand("customers", "no_such_column", "other"));
            // The target name customers is already a table, so the copy fails; unlike drop and
            // rename, this request throws a MySqlException rather than returning a failed
            // response.
            var copy = await Assert.ThrowsAsync<MySqlConnector.MySqlException>(() => mediator.Send(new CopyDataToNewTableByQueryCommand("customers", "SELECT 1 AS [x]")));

            foreach (var response in new[] { drop, rename })
            {
                Assert.False(response.Successfull);
                Assert.NotEmpty(response.MessageList![0]);
            }
            Assert.Contains("customers", copy.Message);
        }

        [Fact]
        public async Task ScriptCheckRejectsABadStatementWithoutRunningIt()
        {
            var bad = await mediator.Send(new IsScriptCorrectQuery("SELECT [customers].[no_such] FROM [customers] AS [customers]"));
            // The DELETE is reported correct (Data true), yet the count below is still 4, which
            // shows the check validated the statement without executing it.
            var good = await mediator.Send(new IsScriptCorrectQuery("DELETE FROM [customers]"));
            var rows = await mediator.Send(new GetDataByQueryStringQuery("SELECT COUNT(*) FROM [customers]"));

            Assert.False(bad.Successfull);
            Assert.Contains("no_such", bad.MessageList![0]);
            Assert.True(good.Data);
            Assert.Equal(4L, Convert.ToInt64(rows.Data!.Rows[0][0]));
        }

        [Fact]
        public async Task ExportStopsOnAnExistingFileAndOnCancel()
        {
            // GetTempFileName creates an empty file, so the path already exists and
            // StopIfFileExists ends the first export with Message "FileExists" before anything is
            // written.
            var path = Path.GetTempFileName();
            var settings = new ExportSettings { FilePath = path, StopIfFileExists = true, QueryString = "SELECT [id] FROM [customers]" };
            var exists = await mediator.Send(new ExportFileCommand(settings, "pc", null));

            settings.StopIfFileExists = false;
            // CancelPending is set before the send; the command then returns null and the file
            // holds only the header line "id", so the cancel is noticed after the header and
            // before any row.
            var reporter = new ActionProgress(new Progress<ProgressReportData>()) { CancelPending = true };
            var cancelled = await mediator.Send(new ExportFileCommand(settings, "pc", null) { Reporter = reporter });

            Assert.Equal("FileExists", exists!.Message);
            Assert.Null(cancelled);
            Assert.Equal(new[] { "id" }, File.ReadAllLines(path));
        }

        [Fact]
        public async Task StatisticsLeaveNullsOutAndTakeTheMeanOfTheMiddlePairAsMedian()
        {
            var stats = (await mediator.Send(new GetColumnStatisticResultsQuery("measures", "v"))).Data!.StatisticsItemList
                .ToDictionary(i => i.Title, i => i.Value);
            var blank = (await mediator.Send(new GetColumnStatisticResultsQuery("measures", "blank"))).Data!;

            // For the values 1 to 8 plus one null: mean 36/8 = 4.5, median = (4 + 5)/2 = 4.5,
            // squared deviations sum to 42 and 42/7 = 6 is the variance over n - 1, whose root
            // rounds to 2.4495.
            Assert.Equal(new[] { "8", "1", "8", "1", "8", "36", "4.5", "4.5", "2.4495", "6" },
                new[] { "Count", "Missing", "Distinct", "Minimum", "Maximum", "Sum", "Mean", "Median", "Standard deviation", "Variance" }.Select(t => stats[t]));
            // A column holding only nulls yields just the two items Count 0 and Missing 9; the
            // remaining figures are left out rather than shown as zero.
            Assert.Equal(new[] { ("Count", "0"), ("Missing", "9") }, blank.StatisticsItemList.Select(i => (i.Title, i.Value)));
        }

        [Fact]
        public async Task OneRepeatedValueGivesOneClassAndNoDeviation()
        {
            var classes = (await mediator.Send(new GetColumnFrequencyDistributionQuery("measures", "same"))).Data!;
            var stats = (await mediator.Send(new GetColumnStatisticResultsQuery("measures", "same"))).Data!.StatisticsItemList;

            var single = Assert.Single(classes);
            // Eight values that are all 5 give one class whose lower and upper bounds are both 5,
            // and a standard deviation of "0".
            Assert.Equal((5d, 5d, 8), (single.LowerBound, single.UpperBound, single.Count));
            Assert.Equal("0", stats.Single(i => i.Title == "Standard deviation").Value);
        }

        [Fact]
        public async Task MissingValuesArePercentagesOfTheRowsAndZeroForAnEmptyTable()
        {
            List<TableColumnInfo> Columns(string table) => new[] { "id", "v" }.Select(c => new TableColumnInfo { TableName = table, ColumnName = c }).ToList();

            var measures = (await mediator.Send(new GetMissingValueDataQuery(Columns("measures")))).Data!;
            var empty = (await mediator.Send(new GetMissingValueDataQuery(Columns("empty_table")))).Data!;

            Assert.Equal(0m, measures["id"]);
            // One null in nine rows gives 1/9 = 11.11 percent, kept to two places.
            Assert.Equal(11.11m, measures["v"]);
            // With no rows the percentage is 0 rather than a division by zero.
            Assert.Equal(0m, empty["v"]);
        }
    }
}
