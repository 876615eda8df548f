/*
 * MediatR requests and handlers that change or read the MySQL database. The column and table
 * commands each run one statement through the Execute helper of the DbHandler base and return
 * true. ExportFileHandler instead opens its own connection, reads the whole query result into a
 * DataTable and writes it as a CSV file. It returns any failure as a value rather than throwing
 * it.
 */
using System.Data;
using System.Globalization;
using DataManagementApp.Database_Logic.Dto;
using MediatR;
using MySqlConnector;
using RhoLogic;
using RhoProgressReport;

namespace DataManagementApp.Database_Logic.Commands
{
    public class DropColumnCommand : IRequest<ResponseResult<bool>>
    {
        public DropColumnCommand(string tableName, string columnName) { TableName = tableName; ColumnName = columnName; }
        public string TableName { get; }
        public string ColumnName { get; }
    }

    public class DropColumnHandler : DbHandler<DropColumnCommand, bool>
    {
        public DropColumnHandler(DbAccess db) : base(db) { }
        protected override async Task<bool> Run(DropColumnCommand request, MySqlConnection connection)
        {
            // Table and column names pass through Q before they go into the statement.
            await Execute(connection, "ALTER TABLE " + Q(request.TableName) + " DROP COLUMN " + Q(request.ColumnName));
            return true;
        }
    }

    public class RenameColumnCommand : IRequest<ResponseResult<bool>>
    {
        public RenameColumnCommand(string tableName, string columnName, string newName) { TableName = tableName; ColumnName = columnName; NewName = newName; }
        public string TableName { get; }
        public string ColumnName { get; }
        public string NewName { get; }
    }

    public class RenameColumnHandler : DbHandler<RenameColumnCommand, bool>
    {
        public RenameColumnHandler(DbAccess db) : base(db) { }
        protected override async Task<bool> Run(RenameColumnCommand request, MySqlConnection connection)
        {
            // Renames in place; the column keeps its type and data.
            await Execute(connection, "ALTER TABLE " + Q(request.TableName) + " RENAME COLUMN " + Q(request.ColumnName) + " TO " + Q(request.NewName));
            return true;
        }
    }

    public class CopyDataToNewTableByQueryCommand : IRequest<ResponseResult<bool>>
    {
        public CopyDataToNewTableByQueryCommand(string newTableName, string sql) { NewTableName = newTableName; Sql = sql; }
        public string NewTableName { get; }
        public string Sql { get; }
    }

    /// <summary>Lets the server's error through, for the caller's catch to show.</summary>
    public class CopyDataToNewTableByQueryHandler : DbHandler<CopyDataToNewTableByQueryCommand, bool>
    {
        public CopyDataToNewTableByQueryHandler(DbAccess db) : base(db) { }
        protected override bool LetsErrorThrough => true;
        protected override async Task<bool> Run(CopyDataToNewTableByQueryCommand request, MySqlConnection connection)
        {
            // CREATE TABLE ... AS builds the table's columns and rows from the query result. The
            // query text is appended as given; only the table name passes through Q.
            await Execute(connection, "CREATE TABLE " + Q(request.NewTableName) + " AS " + request.Sql);
            return true;
        }
    }

    public class ExportFileCommand : IRequest<Exception?>
    {
        public ExportFileCommand(ExportSettings settings, string computerName, object? unused)
        {
            Settings = settings;
            ComputerName = computerName;
        }
        public ExportSettings Settings { get; }
        public string ComputerName { get; }
        /// <summary>
        /// Set after construction. With no reporter, the export reports nothing and cannot be
        /// cancelled.
        /// </summary>
        public ActionProgress? Reporter { get; set; }
    }

    /// <summary>
    /// Writes the rows of the settings' query with a header line as CSV. Returns null on success,
    /// "FileExists" or "CanNotCreateFile" as the message of the exception, or the exception that
    /// stopped it. Reports each whole percentage of rows written at level 1 and stops on
    /// CancelPending.
    /// </summary>
    public class ExportFileHandler : DbHandler, IRequestHandler<ExportFileCommand, Exception?>
    {
        readonly DbAccess db;
        public ExportFileHandler(DbAccess db) { this.db = db; }

        static string Csv(object value)
        {
            // Formattable values such as numbers and dates use the invariant culture, so decimals
            // always use a point. DBNull becomes an empty field.
            var text = value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value == DBNull.Value ? "" : value.ToString() ?? "";
            // Fields with a comma, a quote or a line break are quoted and their quotes doubled,
            // e.g. say "hi", ok becomes "say ""hi"", ok".
            return text.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
        }

        public async Task<Exception?> Handle(ExportFileCommand request, CancellationToken cancellationToken)
        {
            var settings = request.Settings;
            // Checked before any query, so a stopped export never reads the database.
            if (File.Exists(settings.FilePath) && settings.StopIfFileExists)
            {
                return new Exception("FileExists");
            }

            try
            {
                DataTable table;
                // The connection is closed before the file is opened, so writing holds no database
                // connection.
                using (var connection = await db.OpenAsync())
                {
                    table = await Read(connection, settings.QueryString);
                }

                StreamWriter writer;
                try
                {
                    // UTF-8 without a byte-order mark; false overwrites an existing file. Only
                    // errors in creating the file map to CanNotCreateFile; any later error reaches
                    // the outer catch.
                    writer = new StreamWriter(settings.FilePath, false, new System.Text.UTF8Encoding(false));
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
                {
                    return new Exception("CanNotCreateFile");
                }

                using (writer)
                {
                    writer.WriteLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => Csv(c.ColumnName))));
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (request.Reporter?.CancelPending == true)
                        {
                            // Cancelling returns null, just as success does, and the file keeps
                            // the header and the rows written so far.
                            return null;
                        }
                        writer.WriteLine(string.Join(",", table.Rows[i].ItemArray.Select(Csv)));
                        // A report is sent only when the whole percentage changes: with 3 rows it
                        // reports 33, 66 and 100, and with 300 rows it reports 1 after the third
                        // row. Zero rows skip the loop, so no division by zero occurs and the file
                        // holds only the header.
                        int percent = (i + 1) * 100 / table.Rows.Count;
                        if (percent != i * 100 / table.Rows.Count)
                        {
                            request.Reporter?.ReportProgress(percent, 1, new ProgressReportData("", LineState.None) { FurtherProgressState = ProgressState.OnlyPercentage });
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
