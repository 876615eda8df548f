/*
 * Declares the application's mode values and the three accordion button actions.
 */
namespace DataManagement.UserControls
{
	public enum ModeEnum
    {
        Presentation,
        
        Import,
        
        Export,
    }

	public enum AccordionBtnEnum
	{
		ViewTable,
		AddTable,
		RemoveTable
	}
}
