/*
 * Starts the application: registers the custom criteria function, sets up visual styles and runs
 * the main window until it closes.
 */
using DataManagementApp.Database_Logic.Dto;
using DevExpress.Data.Filtering;

namespace DataManagement
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            // The connectors' "1" / "*" labels call the TableRelation function.
            CriteriaOperator.RegisterCustomFunction(new TableRelationEvaluationOperator());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmFront());
        }

        public static void ApplyApplicationIcon(Form form)
        {
            // The icon comes from the resource embedded in this assembly, and the stream is closed
            // once the Icon has been built.
            using (var stream = typeof(Program).Assembly.GetManifestResourceStream("DataManagement.app.ico"))
            {
                form.Icon = new Icon(stream);
            }
        }
    }
}
