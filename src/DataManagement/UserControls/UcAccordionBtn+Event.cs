namespace DataManagement.UserControls
{
    // Declaring an event handler:
    public delegate void AccordionBtnClickedHandler(object sender, AccordionBtnClickedArgs e);
}
