/*
 * Supplies diagram item keys for DevExpress: tables are keyed by their TableAlias, columns by Id,
 * and any other object serves as its own key.
 */
using DevExpress.Diagram.Core;

namespace DataManagementApp.Database_Logic.Dto
{
    public class DatabaseDefinitionKeySelector : IKeySelector
    {
        object IKeySelector.GetKey(object obj)
        {
            if(obj is TableDefinition d)
            {
                return d.TableAlias;
            }
            else if(obj is ColumnDefinition c)
            {
                return c.Id;
            }
            return obj;
        }
    }
}
