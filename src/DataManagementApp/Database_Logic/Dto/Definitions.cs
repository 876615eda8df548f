/*
 * Describes the export diagram and turns it into SQL. Tables carry an alias and columns, and
 * connections join one column to another. DatabaseDefinition.GetQueryString joins the tables that
 * have selected columns or connections and returns a SELECT of the selected columns. Every
 * identifier is written through Quote in [ ] form, and DbHandler.Q uses the same quoting.
 */
using RhoDbSpecificationAppLayer;

namespace DataManagementApp.Database_Logic.Dto
{
    /// <summary>
    /// ConnectionDefinition gives _1_Nes to an end whose column is a primary key and _Nes to any
    /// other end.
    /// </summary>
    public enum TableRelation
    {
        _1_Nes,
        _Nes,
    }

    public class ColumnDefinition
    {
        public string TableAlias { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Selected { get; set; }
        public bool IsPrimaryKey { get; set; }
        /// <summary>
        /// The query handlers set this from TableColumnInfo.ClrTypeOf; it stays string until they
        /// do.
        /// </summary>
        public Type VSDataType { get; set; } = typeof(string);

        /// <summary>Unique on a diagram: the alias tells two copies of a table apart.</summary>
        public string Id => TableAlias + "." + Name;

        /// <summary>The additional filter turns "[FilterFieldName]" into "[Alias].[Column]".</summary>
        public string FilterFieldName => "@@@" + TableAlias + "$$$___@@@" + Name + "$$$";
        public string FilterCaptionName => TableAlias + "." + Name;
    }

    public class TableDefinition
    {
        public string Name { get; set; } = "";
        public string TableAlias { get; set; } = "";
        public List<ColumnDefinition> Columns { get; set; } = new();
        public float PositionX { get; set; }
        public float PositionY { get; set; }

        public void SetPosition(PointF position)
        {
            PositionX = position.X;
            PositionY = position.Y;
        }
    }

    public class ConnectionDefinition
    {
        public ColumnDefinition From { get; set; }
        public ColumnDefinition To { get; set; }
        /// <summary>
        /// A null From or To, or a column that is not a primary key, gives _Nes.
        /// </summary>
        public TableRelation FromRelation => From?.IsPrimaryKey == true ? TableRelation._1_Nes : TableRelation._Nes;
        public TableRelation ToRelation => To?.IsPrimaryKey == true ? TableRelation._1_Nes : TableRelation._Nes;
    }

    public class ExportSettings
    {
        public string FilePath { get; set; } = "";
        public bool OpenContainingFolder { get; set; }
        /// <summary>True: an existing file stops the export; false: it is overwritten.</summary>
        public bool StopIfFileExists { get; set; } = true;
        public string QueryString { get; set; } = "";
    }

    /// <summary>The tables on the export diagram and the connections between their columns.</summary>
    public class DatabaseDefinition
    {
        public DatabaseDefinition() { }

        public DatabaseDefinition(IEnumerable<TableDefinition>? tables, IEnumerable<ConnectionDefinition> connections)
        {
            // Null tables give an empty list, but connections must not be null, because ToList
            // throws ArgumentNullException on null.
            Tables = tables?.ToList() ?? new();
            Connections = connections.ToList();
        }

        public DataProviderEnum Provider { get; set; }
        public List<TableDefinition> Tables { get; set; } = new();
        public List<ConnectionDefinition> Connections { get; set; } = new();

        /// <summary>
        /// Doubling each ] keeps a name from closing the brackets early: "a]b" becomes "[a]]b]".
        /// </summary>
        public static string Quote(string identifier) => "[" + identifier.Replace("]", "]]") + "]";

        /// <summary>
        /// The SELECT of the selected columns over the tables joined by the connections; a table with
        /// no link to those already placed is added with CROSS JOIN. With uniqueColumnNames each
        /// column is named [Alias_Column], as a new table needs. Empty when nothing is selected.
        /// </summary>
        public string GetQueryString(string filter, int top = 0, bool uniqueColumnNames = false)
        {
            // The select list follows the order of the tables and then the order of their columns.
            var columns = Tables.SelectMany(t => t.Columns.Where(c => c.Selected)).ToList();
            if (columns.Count == 0)
            {
                return "";
            }

            // With uniqueColumnNames, column "Id" of alias "o" becomes "[o].[Id] AS [o_Id]".
            var select = columns.Select(c => Quote(c.TableAlias) + "." + Quote(c.Name) + (uniqueColumnNames ? " AS " + Quote(c.TableAlias + "_" + c.Name) : ""));
            // A table with no selected column and no connection is left out. pending is never
            // empty here, because the table of a selected column is in it.
            var pending = Tables.Where(t => t.Columns.Any(c => c.Selected) || Connections.Any(cn => cn.From.TableAlias == t.TableAlias || cn.To.TableAlias == t.TableAlias)).ToList();
            var placed = new List<string> { pending[0].TableAlias };
            var from = "FROM " + Quote(pending[0].Name) + " AS " + Quote(pending[0].TableAlias);
            pending.RemoveAt(0);

            // Each round places one table, so the loop ends after pending.Count rounds.
            while (pending.Count > 0)
            {
                TableDefinition next = pending[0];
                List<ConnectionDefinition> links = new();
                foreach (var table in pending)
                {
                    // && binds tighter than ||, so a link counts in either direction. Every
                    // connection between the candidate and any placed table is gathered, and they
                    // are joined with AND.
                    links = Connections.Where(cn => cn.From.TableAlias == table.TableAlias && placed.Contains(cn.To.TableAlias)
                        || cn.To.TableAlias == table.TableAlias && placed.Contains(cn.From.TableAlias)).ToList();
                    // If no pending table has a link, links is the empty list of the last table
                    // tried, and next stays pending[0]. That table is then added with CROSS JOIN.
                    if (links.Count > 0)
                    {
                        next = table;
                        break;
                    }
                }

                var joined = Quote(next.Name) + " AS " + Quote(next.TableAlias);
                // With [o] placed and a connection from c.OrderId to o.Id, this adds "INNER JOIN
                // [Customers] AS [c] ON [c].[OrderId] = [o].[Id]". Each condition keeps the
                // connection's own From = To order.
                from += links.Count == 0 ? Environment.NewLine + "CROSS JOIN " + joined
                    : Environment.NewLine + "INNER JOIN " + joined + " ON " + string.Join(" AND ", links.Select(cn =>
                        Quote(cn.From.TableAlias) + "." + Quote(cn.From.Name) + " = " + Quote(cn.To.TableAlias) + "." + Quote(cn.To.Name)));
                placed.Add(next.TableAlias);
                pending.Remove(next);
            }

            // The filter text goes after WHERE as it is given. A top of 100 adds "LIMIT 100" after
            // it, and a top of 0 or less adds no limit.
            return "SELECT " + string.Join(", ", select) + Environment.NewLine + from
                + (string.IsNullOrWhiteSpace(filter) ? "" : Environment.NewLine + "WHERE " + filter)
                + (top > 0 ? Environment.NewLine + "LIMIT " + top : "");
        }
    }
}
