/*
 * Checks the SQL text that DatabaseDefinition.GetQueryString builds from hand-made table and
 * column definitions, and the relation marks that TableRelationEvaluationOperator gives the two
 * ends of a connection. The Table helper makes every column named "id" a primary key, and Col
 * finds a column by name. The expected strings are compared exactly, line breaks included.
 */
using DataManagementApp.Database_Logic.Dto;
using DevExpress.Data.Filtering;
using Xunit;

namespace DataManagement.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Each column gets the table's alias, and the expected SQL qualifies column names with
        /// that alias, as in [customers1].[name] in the join test.
        /// </summary>
        static TableDefinition Table(string name, string alias, params string[] columns) => new TableDefinition
        {
            Name = name,
            TableAlias = alias,
            Columns = columns.Select(c => new ColumnDefinition { TableAlias = alias, Name = c, IsPrimaryKey = c == "id" }).ToList(),
        };

        /// <summary>
        /// Single throws if the name is absent or repeated, so a misspelt column fails the test at
        /// once.
        /// </summary>
        static ColumnDefinition Col(TableDefinition t, string name) => t.Columns.Single(c => c.Name == name);

        [Fact]
        public void QuerySelectsOnlyTheSelectedColumnsWithFilterAndLimit()
        {
            var customers = Table("customers", "customers", "id", "name");
            var orders = Table("orders", "orders", "id", "amount");
            Col(customers, "name").Selected = true;
            var db = new DatabaseDefinition(new[] { customers, orders }, new ConnectionDefinition[0]);

            // Only the selected column is listed, and orders has no selected column and no
            // connection, so it is left out of FROM entirely.
            Assert.Equal("SELECT [customers].[name]" + Environment.NewLine + "FROM [customers] AS [customers]", db.GetQueryString(""));
            // The filter text is copied into WHERE as given, and the limit of 5 adds a LIMIT line.
            Assert.Equal("SELECT [customers].[name]" + Environment.NewLine + "FROM [customers] AS [customers]" + Environment.NewLine
                + "WHERE [customers].[name] = 'x'" + Environment.NewLine + "LIMIT 5", db.GetQueryString("[customers].[name] = 'x'", 5));
        }

        [Fact]
        public void QueryJoinsConnectedTablesCrossJoinsTheRestAndNamesColumnsUniquely()
        {
            var customers = Table("customers", "customers", "id", "name");
            var orders = Table("orders", "orders", "id", "customer_id");
            var again = Table("customers", "customers1", "id", "name");
            Col(customers, "name").Selected = true;
            Col(again, "name").Selected = true;
            var db = new DatabaseDefinition(new[] { customers, again, orders },
                new[] { new ConnectionDefinition { From = Col(orders, "customer_id"), To = Col(customers, "id") } });

            // With true as the third argument, the expected output aliases each column as table
            // alias, underscore and column name, so customers.name becomes customers_name and
            // customers1.name becomes customers1_name, keeping the two name columns apart.
            var sql = db.GetQueryString("", 0, true);

            // orders is joined on its connection although none of its columns is selected, while
            // customers1 has no connection and is cross joined.
            Assert.Equal("SELECT [customers].[name] AS [customers_name], [customers1].[name] AS [customers1_name]" + Environment.NewLine
                + "FROM [customers] AS [customers]" + Environment.NewLine
                + "INNER JOIN [orders] AS [orders] ON [orders].[customer_id] = [customers].[id]" + Environment.NewLine
                + "CROSS JOIN [customers] AS [customers1]", sql);
        }

        [Fact]
        public void QueryIsEmptyWithoutASelectedColumn()
        {
            var db = new DatabaseDefinition(new[] { Table("customers", "customers", "id") }, new ConnectionDefinition[0]);
            // With no column selected, the result is empty even though a filter and a limit are
            // given.
            Assert.Equal("", db.GetQueryString("[customers].[id] = 1", 10));
        }

        [Fact]
        public void RelationMarksAreOneForAKeyAndStarOtherwiseAndOtherValuesThrow()
        {
            ICustomFunctionOperator op = new TableRelationEvaluationOperator();
            var customers = Table("customers", "customers", "id", "name");
            // From is the non-key name column and To is the key id, so the from end reads "*" and
            // the to end reads "1".
            var connection = new ConnectionDefinition { From = Col(customers, "name"), To = Col(customers, "id") };

            Assert.Equal("*", op.Evaluate(connection.FromRelation));
            Assert.Equal("1", op.Evaluate(connection.ToRelation));
            // A TableRelation value the operator has no case for, cast from 7, throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => op.Evaluate((TableRelation)7));
        }
    }
}
