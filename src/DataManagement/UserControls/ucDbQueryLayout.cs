/*
 * User control hosting a read-only diagram canvas fed by a data-binding controller.
 */
namespace DataManagement.UserControls
{
    public partial class ucDbQueryLayout : DevExpress.XtraEditors.XtraUserControl
    {
        public ucDbQueryLayout()
        {
            InitializeComponent();
        }
    }
}
