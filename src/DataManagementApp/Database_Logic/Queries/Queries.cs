/*
 * MediatR requests and their handlers for the back end. They list tables, read column metadata and
 * diagram table definitions, compute missing-value percentages, statistics and frequency classes,
 * check SQL and run it. Each handler inherits DbHandler, so every request gets its own connection
 * and a MySqlException comes back as Successfull false. Static helpers are shared: ReadColumns
 * feeds ReadDefinition, which the list handler calls once per name on one connection. ReadValues
 * feeds both the statistics handler and the frequency handler.
 */
using System.Data;
using System.Globalization;
using DataManagementApp.Database_Logic.Dto;
using DataManagementApp.Entities;
using MediatR;
using MySqlConnector;
using RhoLogic;

namespace DataManagementApp.Database_Logic.Queries
{
    public class GetAllTablesQuery : IRequest<ResponseResult<List<string>>> { }

    public class GetAllTablesHandler : DbHandler<GetAllTablesQuery, List<string>>
    {
        public GetAllTablesHandler(DbAccess db) : base(db) { }
        /// <summary>
        /// Only base tables of the connection's current database are listed, so views are left out;
        /// names come sorted.
        /// </summary>
        protected override async Task<List<string>> Run(GetAllTablesQuery request, MySqlConnection connection)
            => (await Read(connection, "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME"))
                .Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
    }

    public class GetTableColumnInfoListQuery : IRequest<ResponseResult<List<TableColumnInfo>>>
    {
        public GetTableColumnInfoListQuery(string tableName) { TableName = tableName; }
        public string TableName { get; }
    }

    public class GetTableColumnInfoListHandler : DbHandler<GetTableColumnInfoListQuery, List<TableColumnInfo>>
    {
        public GetTableColumnInfoListHandler(DbAccess db) : base(db) { }
        protected override Task<List<TableColumnInfo>> Run(GetTableColumnInfoListQuery request, MySqlConnection connection) => ReadColumns(connection, request.TableName);

        /// <summary>
        /// Internal and static so other handlers can call it on a connection they already hold. A
        /// table that does not exist gives an empty list.
        /// </summary>
        internal static async Task<List<TableColumnInfo>> ReadColumns(MySqlConnection connection, string tableName)
        {
            var rows = await Read(connection, "SELECT TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, DATA_TYPE, COLUMN_KEY, IS_NULLABLE, EXTRA, CHARACTER_MAXIMUM_LENGTH, ORDINAL_POSITION "
                + "FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @table ORDER BY ORDINAL_POSITION", ("@table", tableName));
            // COLUMN_KEY "PRI" marks a primary key, and an EXTRA containing auto_increment marks
            // identity. CHARACTER_MAXIMUM_LENGTH is NULL for types without a length, so MaxLength
            // becomes null.
            return rows.Rows.Cast<DataRow>().Select(r => new TableColumnInfo
            {
                Catalog = (string)r[0],
                TableSchema = (string)r[1],
                TableName = (string)r[2],
                ColumnName = (string)r[3],
                DataType = (string)r[4],
                IsPrimaryKey = (string)r[5] == "PRI",
                IsNullable = (string)r[6] == "YES",
                IsIdentity = ((string)r[7]).Contains("auto_increment"),
                MaxLength = r[8] == DBNull.Value ? null : Convert.ToInt64(r[8]),
                ColumnId = Convert.ToInt32(r[9]),
            }).ToList();
        }
    }

    public class GetTableDefinitionByTableNameQuery : IRequest<ResponseResult<TableDefinition>>
    {
        public GetTableDefinitionByTableNameQuery(string tableName) { TableName = tableName; }
        public string TableName { get; }
    }

    public class GetTableDefinitionByTableNameHandler : DbHandler<GetTableDefinitionByTableNameQuery, TableDefinition>
    {
        public GetTableDefinitionByTableNameHandler(DbAccess db) : base(db) { }
        protected override Task<TableDefinition> Run(GetTableDefinitionByTableNameQuery request, MySqlConnection connection) => ReadDefinition(connection, request.TableName);

        /// <summary>
        /// The alias is the table name, and no column starts Selected.
        /// </summary>
        internal static async Task<TableDefinition> ReadDefinition(MySqlConnection connection, string tableName)
        {
            var columns = await GetTableColumnInfoListHandler.ReadColumns(connection, tableName);
            return new TableDefinition
            {
                Name = tableName,
                TableAlias = tableName,
                Columns = columns.Select(c => new ColumnDefinition
                {
                    TableAlias = tableName,
                    Name = c.ColumnName,
                    IsPrimaryKey = c.IsPrimaryKey,
                    VSDataType = TableColumnInfo.ClrTypeOf(c.DataType),
                }).ToList(),
            };
        }
    }

    public class GetTableDefinitionListByTableNameListQuery : IRequest<ResponseResult<List<TableDefinition>>>
    {
        public GetTableDefinitionListByTableNameListQuery(List<string> tableNames) { TableNames = tableNames; }
        public List<string> TableNames { get; }
    }

    public class GetTableDefinitionListByTableNameListHandler : DbHandler<GetTableDefinitionListByTableNameListQuery, List<TableDefinition>>
    {
        public GetTableDefinitionListByTableNameListHandler(DbAccess db) : base(db) { }
        /// <summary>
        /// Names are read one after another on the same connection. An unknown name adds a
        /// definition with no columns.
        /// </summary>
        protected override async Task<List<TableDefinition>> Run(GetTableDefinitionListByTableNameListQuery request, MySqlConnection connection)
        {
            var list = new List<TableDefinition>();
            foreach (var name in request.TableNames)
            {
                list.Add(await GetTableDefinitionByTableNameHandler.ReadDefinition(connection, name));
            }
            return list;
        }
    }

    public class GetMissingValueDataQuery : IRequest<ResponseResult<Dictionary<string, decimal>>>
    {
        public GetMissingValueDataQuery(List<TableColumnInfo> columns) { Columns = columns; }
        public List<TableColumnInfo> Columns { get; }
    }

    /// <summary>For each column, the percentage of the table's rows in which it is NULL; 0 for an empty table.</summary>
    public class GetMissingValueDataHandler : DbHandler<GetMissingValueDataQuery, Dictionary<string, decimal>>
    {
        public GetMissingValueDataHandler(DbAccess db) : base(db) { }
        /// <summary>
        /// All columns are taken to belong to the table of the first one, and its name goes into
        /// FROM. COUNT(column) skips NULLs, so 200 rows with COUNT 150 give (200 - 150) * 100 / 200
        /// = 25.00.
        /// </summary>
        protected override async Task<Dictionary<string, decimal>> Run(GetMissingValueDataQuery request, MySqlConnection connection)
        {
            var result = new Dictionary<string, decimal>();
            if (request.Columns.Count == 0) return result;
            var row = (await Read(connection, "SELECT COUNT(*), " + string.Join(", ", request.Columns.Select(c => "COUNT(" + Q(c.ColumnName) + ")"))
                + " FROM " + Q(request.Columns[0].TableName))).Rows[0];
            decimal total = Convert.ToDecimal(row[0]);
            for (int i = 0; i < request.Columns.Count; i++)
            {
                // Results are rounded to two decimals. A repeated column name writes the same key
                // again.
                result[request.Columns[i].ColumnName] = total == 0 ? 0 : Math.Round((total - Convert.ToDecimal(row[i + 1])) * 100 / total, 2);
            }
            return result;
        }
    }

    public class GetColumnStatisticResultsQuery : IRequest<ResponseResult<StatisticResults>>
    {
        public GetColumnStatisticResultsQuery(string tableName, string columnName) { TableName = tableName; ColumnName = columnName; }
        public string TableName { get; }
        public string ColumnName { get; }
    }

    /// <summary>Count, missing, distinct, minimum, maximum, sum, mean, median, sample deviation and variance of a numeric column.</summary>
    public class GetColumnStatisticResultsHandler : DbHandler<GetColumnStatisticResultsQuery, StatisticResults>
    {
        public GetColumnStatisticResultsHandler(DbAccess db) : base(db) { }

        internal static async Task<(List<double> Values, int Missing)> ReadValues(MySqlConnection connection, string table, string column)
        {
            var rows = (await Read(connection, "SELECT " + Q(column) + " FROM " + Q(table))).Rows.Cast<DataRow>().Select(r => r[0]).ToList();
            var values = rows.Where(v => v != DBNull.Value).Select(Convert.ToDouble).OrderBy(v => v).ToList();
            return (values, rows.Count - values.Count);
        }

        /// <summary>
        /// Shows at most four decimals with a point: 2.5 gives "2.5" and 1/3 gives "0.3333".
        /// </summary>
        static string Text(double value) => value.ToString("0.####", CultureInfo.InvariantCulture);

        protected override async Task<StatisticResults> Run(GetColumnStatisticResultsQuery request, MySqlConnection connection)
        {
            var (values, missing) = await ReadValues(connection, request.TableName, request.ColumnName);
            var result = new StatisticResults();
            int n = values.Count;
            void Add(string title, string value) => result.StatisticsItemList.Add(new StatisticsResultItem { Title = title, Value = value });
            Add("Count", n.ToString());
            Add("Missing", missing.ToString());
            // An empty or all-NULL column reports only Count and Missing.
            if (n == 0) return result;
            double mean = values.Average();
            // This is the sample variance, dividing by n - 1; a single value gives 0. For 2, 4, 6
            // the mean is 4, the squares sum to 8, and 8 / 2 = 4, so the deviation is 2.
            double variance = n > 1 ? values.Sum(v => (v - mean) * (v - mean)) / (n - 1) : 0;
            // Needs the sorted list: n = 4 gives the mean of values[1] and values[2], and n = 5
            // gives values[2].
            double median = n % 2 == 1 ? values[n / 2] : (values[n / 2 - 1] + values[n / 2]) / 2;
            Add("Distinct", values.Distinct().Count().ToString());
            Add("Minimum", Text(values[0]));
            Add("Maximum", Text(values[n - 1]));
            Add("Sum", Text(values.Sum()));
            Add("Mean", Text(mean));
            Add("Median", Text(median));
            Add("Standard deviation", Text(Math.Sqrt(variance)));
            Add("Variance", Text(variance));
            return result;
        }
    }

    public class GetColumnFrequencyDistributionQuery : IRequest<ResponseResult<List<FrequencyClass>>>
    {
        public GetColumnFrequencyDistributionQuery(string tableName, string columnName) { TableName = tableName; ColumnName = columnName; }
        public string TableName { get; }
        public string ColumnName { get; }
    }

    /// <summary>
    /// Sturges' rule (1 + log2 n, rounded up) classes of equal width from the minimum to the maximum,
    /// the last closed at the maximum; one class when all values are equal.
    /// </summary>
    public class GetColumnFrequencyDistributionHandler : DbHandler<GetColumnFrequencyDistributionQuery, List<FrequencyClass>>
    {
        public GetColumnFrequencyDistributionHandler(DbAccess db) : base(db) { }
        protected override async Task<List<FrequencyClass>> Run(GetColumnFrequencyDistributionQuery request, MySqlConnection connection)
        {
            var values = (await GetColumnStatisticResultsHandler.ReadValues(connection, request.TableName, request.ColumnName)).Values;
            if (values.Count == 0) return new List<FrequencyClass>();
            double min = values[0], max = values[values.Count - 1];
            // For 100 values, log2 100 ≈ 6.64, so 1 + 6.64 rounds up to 8 classes. min == max
            // gives one class of width 0.
            int k = min == max ? 1 : (int)Math.Ceiling(1 + Math.Log(values.Count, 2));
            double width = (max - min) / k;
            // The last upper bound is set to max itself, so summed widths cannot fall short of it
            // by rounding.
            var classes = Enumerable.Range(0, k).Select(i => new FrequencyClass { LowerBound = min + i * width, UpperBound = i == k - 1 ? max : min + (i + 1) * width }).ToList();
            foreach (var v in values)
            {
                // Truncation picks the class, and the maximum would land on index k, so it is
                // clamped to k - 1. For min 0, max 10 and k 5 the width is 2: 3 goes to class 1
                // and 10 to class 4.
                classes[width == 0 ? 0 : Math.Min(k - 1, (int)((v - min) / width))].Count++;
            }
            return classes;
        }
    }

    public class IsScriptCorrectQuery : IRequest<ResponseResult<bool>>
    {
        public IsScriptCorrectQuery(string sql) { Sql = sql; }
        public string Sql { get; }
    }

    /// <summary>The server prepares the statement without running it.</summary>
    public class IsScriptCorrectHandler : DbHandler<IsScriptCorrectQuery, bool>
    {
        public IsScriptCorrectHandler(DbAccess db) : base(db) { }
        protected override async Task<bool> Run(IsScriptCorrectQuery request, MySqlConnection connection)
        {
            // PREPARE parses the text without running it, so a syntax error or an unknown table
            // comes back as a MySqlException, that is, Successfull false with the message. True is
            // the only value returned.
            await Execute(connection, "PREPARE dm_check FROM @sql", ("@sql", request.Sql));
            // Frees the session's statement name so the next check can prepare under it again.
            await Execute(connection, "DEALLOCATE PREPARE dm_check");
            return true;
        }
    }

    public class GetDataByQueryStringQuery : IRequest<ResponseResult<DataTable>>
    {
        public GetDataByQueryStringQuery(string sql) { Sql = sql; }
        public string Sql { get; }
    }

    public class GetDataByQueryStringHandler : DbHandler<GetDataByQueryStringQuery, DataTable>
    {
        public GetDataByQueryStringHandler(DbAccess db) : base(db) { }
        protected override Task<DataTable> Run(GetDataByQueryStringQuery request, MySqlConnection connection) => Read(connection, request.Sql);
    }
}
