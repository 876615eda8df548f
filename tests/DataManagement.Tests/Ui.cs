/*
 * Hosts every test on one background STA thread that runs a Windows Forms message loop. Marshal
 * starts that thread once, and Run hands it each test body through BeginInvoke. The static
 * constructor points program data at a fresh temp folder, writes one connection to the test
 * database there, and registers the relation function before any screen loads. A 50 ms timer on
 * that thread answers modal message boxes with Answer and records their text in Messages, or hands
 * other modal dialogs to queued Dialogs actions. Run resets this shared state for each test, and
 * parallel runs are disabled because all tests share it.
 */
using System.Reflection;
using DataManagementApp;
using DataManagementApp.Database_Logic.Dto;
using DevExpress.Data.Filtering;
using MediatR;
using RhoDbSpecificationAppLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataManagement.Tests
{
    /// <summary>
    /// Runs the screens as a user meets them: on a UI thread with its message loop, answering the
    /// dialogs they open. The test database comes from DATAMANAGEMENT_TEST_DB.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Read on first use of Ui. A missing variable makes the type's initialization fail, so
        /// every test that touches Ui fails.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("DATAMANAGEMENT_TEST_DB")
            ?? throw new InvalidOperationException("Set DATAMANAGEMENT_TEST_DB to the test database's connection string (see README).");

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public static readonly List<string> Messages = new();
        /// <summary>The answer given to the next questions; OK where there is no such button.</summary>
        public static DialogResult Answer = DialogResult.Yes;
        /// <summary>What is done with the next dialog that hosts a control (FrmSubmit).</summary>
        public static readonly Queue<Action<Form>> Dialogs = new();

        static Ui()
        {
            // A new folder name per test run, so the settings written below are the only ones
            // found there.
            var folder = Path.Combine(Path.GetTempPath(), "dm-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("DATAMANAGEMENT_PROGRAMDATA", folder);
            // Double quotes in the connection string are escaped so the string can sit inside the
            // JSON text.
            RhoAppSettingsManagement.AppSettingsManager.UpdateAppSettings(RhoAppSettingsManagement.AppSettingsManager.GetConfigPath_ProgramData(), "CONFIG_CONNECTIONS",
                "[{\"Name\":\"test\",\"Provider\":0,\"ConnectionString\":\"" + ConnectionString.Replace("\"", "\\\"") + "\"}]");
            CriteriaOperator.RegisterCustomFunction(new TableRelationEvaluationOperator());
        }

        /// <summary>
        /// Each call builds a new mediator for MariaDB on the test database.
        /// </summary>
        public static IMediator Mediator() => DbAccess.BuildMediator(ConnectionString, DataProviderEnum.MariaDb);

        static Control? marshal;

        /// <summary>One UI thread with its message loop serves every test, as it serves the program.</summary>
        static Control Marshal()
        {
            // Tests run one at a time, so the first call creates the thread and later calls reuse
            // it.
            if (marshal != null) return marshal;
            using var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // With this context, awaits in a test body resume on this same thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // An unhandled exception on the thread is recorded in Messages instead of ending
                // the loop, so it appears in a timeout's text.
                Application.ThreadException += (s, e) => Messages.Add("Unhandled: " + e.Exception);
                marshal = new Control();
                // BeginInvoke on this control needs a handle created on this thread.
                marshal.CreateControl();
                // The timer ticks on this thread, including while a modal dialog runs its own
                // message loop, so open dialogs get answered.
                var responder = new System.Windows.Forms.Timer { Interval = 50 };
                responder.Tick += (s, e) => Respond();
                responder.Start();
                // Signalled after marshal is set and before Application.Run blocks, so Marshal
                // never returns null.
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return marshal!;
        }

        public static void Run(Func<Task> body, int seconds = 90)
        {
            Task? task = null;
            using var done = new ManualResetEventSlim();
            var ui = Marshal();
            // The body runs on the UI thread up to its first await. The reset here keeps one
            // test's answers and messages from leaking into the next.
            ui.BeginInvoke(new Action(() =>
            {
                Messages.Clear();
                Dialogs.Clear();
                Answer = DialogResult.Yes;
                task = body();
                // The continuation sets done on success, failure or cancellation alike.
                task.ContinueWith(_ => done.Set());
            }));
            // InnerException unwraps the task's AggregateException. On a timeout, the recorded
            // messages go into the exception's text.
            var error = done.Wait(seconds * 1000) ? task!.Exception?.InnerException
                : new TimeoutException("The screen did not finish. Messages: " + string.Join(" | ", Messages));
            ui.BeginInvoke(new Action(() =>
            {
                // Queued before the next test's BeginInvoke, so forms left open are disposed
                // before that test begins.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            }));
            // ExceptionDispatchInfo rethrows with the original stack trace.
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        static bool responding;
        static void Respond()
        {
            // A tick that arrives while a response is still running is skipped, so the same dialog
            // is never handled twice.
            if (responding) return;
            // The last visible modal form is taken as the dialog currently waiting for input.
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null) return;
            responding = true;
            try
            {
                // A child named "message" marks a message box, whose buttons sit in a single
                // FlowLayoutPanel.
                var message = dialog.Controls.Find("message", false).FirstOrDefault();
                if (message != null)
                {
                    Messages.Add(message.Text);
                    var buttons = dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ToList();
                    // Chooses the button whose result equals Answer, or else the first button.
                    // Setting DialogResult closes the box.
                    dialog.DialogResult = (buttons.FirstOrDefault(b => b.DialogResult == Answer) ?? buttons[0]).DialogResult;
                }
                else if (Dialogs.Count > 0)
                {
                    // Any other modal dialog gets the next queued action. With none queued, it
                    // stays open until Run times out.
                    Dialogs.Dequeue()(dialog);
                }
            }
            finally
            {
                responding = false;
            }
        }

        /// <summary>Waits, with the message loop running, until the condition holds.</summary>
        public static async Task Until(Func<bool> condition, int seconds = 30)
        {
            // Polls every 20 ms. Each Task.Delay lets the message loop run between checks.
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("The screen did not reach the expected state. Messages: " + string.Join(" | ", Messages));
                await Task.Delay(20);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            // Walks the base types because GetField does not return private fields declared in a
            // base class.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner)!;
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static object? Call(object owner, string name, params object?[] args)
            => owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(owner, args);

        /// <summary>
        /// Searches all nested children and takes the first match. It throws if no control has that
        /// name.
        /// </summary>
        public static Control Find(Control parent, string name) => parent.Controls.Find(name, true).First();

        /// <summary>Types into the named text box of a dialog and presses OK.</summary>
        public static Action<Form> Fill(string box, string text) => form =>
        {
            // Meant to be queued in Dialogs: it fills the box and presses the dialog's "ok"
            // button.
            Find(form, box).Text = text;
            ((Button)Find(form, "ok")).PerformClick();
        };

        public static async Task<FrmFront> Front()
        {
            var front = new FrmFront();
            front.Show();
            // The table list's check list fills from the test database. A non-empty list means the
            // form has loaded its tables.
            var list = Get<CheckedListBox>(Get<Control>(Get<Control>(front, "ucTableList1"), "ucCheckList1"), "list");
            await Until(() => list.Items.Count > 0);
            return front;
        }
    }
}
