/*
 * Column metadata as GetTableColumnInfoListHandler fills it from INFORMATION_SCHEMA.COLUMNS. It
 * maps a MariaDB data type name to a .NET type and then to a kind label for display and numeric
 * checks. The other classes carry statistics and frequency results.
 */
namespace DataManagementApp.Entities
{
    /// <summary>
    /// One column of a table as INFORMATION_SCHEMA.COLUMNS describes it.
    /// </summary>
    public class TableColumnInfo
    {
        public string Catalog { get; set; } = "";
        public string TableSchema { get; set; } = "";
        public string TableName { get; set; } = "";
        public string ColumnName { get; set; } = "";
        public string DataType { get; set; } = "";
        public bool IsPrimaryKey { get; set; }
        public bool IsNullable { get; set; }
        public bool IsIdentity { get; set; }
        public long? MaxLength { get; set; }
        public int ColumnId { get; set; }

        /// <summary>The column's kind as text, shown as "Data Type".</summary>
        public string EnumTypeStr => KindOf(ClrTypeOf(DataType));

        /// <summary>
        /// True for the integer, bigint, decimal and floating types; bit and the boolean types give
        /// bool, so they count as not numeric.
        /// </summary>
        public bool IsNumeric() => KindOf(ClrTypeOf(DataType)) == "Number";

        /// <summary>The .NET type of the values of a MariaDB data type.</summary>
        public static Type ClrTypeOf(string dataType)
        {
            // Matching ignores case. DATA_TYPE holds no width, so tinyint(1) maps to int. Unlisted
            // names such as varchar, text or json fall to string.
            switch (dataType.ToLowerInvariant())
            {
                case "tinyint": case "smallint": case "mediumint": case "int": case "integer": return typeof(int);
                case "bigint": return typeof(long);
                case "decimal": case "numeric": return typeof(decimal);
                case "float": case "double": case "real": return typeof(double);
                case "bit": case "bool": case "boolean": return typeof(bool);
                case "date": case "datetime": case "timestamp": return typeof(DateTime);
                case "time": return typeof(TimeSpan);
                case "binary": case "varbinary": case "tinyblob": case "blob": case "mediumblob": case "longblob": return typeof(byte[]);
                default: return typeof(string);
            }
        }

        static string KindOf(Type type)
        {
            if (type == typeof(int) || type == typeof(long) || type == typeof(decimal) || type == typeof(double)) return "Number";
            if (type == typeof(DateTime) || type == typeof(TimeSpan)) return "Date";
            if (type == typeof(bool)) return "Boolean";
            if (type == typeof(byte[])) return "Binary";
            return "Text";
        }
    }

    public class StatisticResults
    {
        public List<StatisticsResultItem> StatisticsItemList { get; set; } = new();
    }

    public class StatisticsResultItem
    {
        public string Title { get; set; } = "";
        public string Value { get; set; } = "";
    }

    /// <summary>One class interval of a frequency distribution: [LowerBound, UpperBound) with its count.</summary>
    public class FrequencyClass
    {
        public double LowerBound { get; set; }
        public double UpperBound { get; set; }
        /// <summary>
        /// GetColumnFrequencyDistributionHandler raises this once for each value in the class.
        /// </summary>
        public int Count { get; set; }
    }
}
