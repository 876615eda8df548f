/*
 * Defines the event payload and handler signature for reporting an accordion button click,
 * carrying which action was requested and for which table name.
 */
namespace DataManagement.UserControls
{
    // Declaring an event handler:
    public delegate void AccordionBtnClickedHandler(object sender, AccordionBtnClickedArgs e);

    public class AccordionBtnClickedArgs : EventArgs
    {
        public AccordionBtnClickedArgs(AccordionBtnEnum action, string tableName)
        {
            Action = action;
            TableName = tableName;
        }

        public AccordionBtnEnum Action { get; }
        public string TableName { get; }
    }
}
