// Stand-in for the maker's Windows Forms library (no registry here serves it): message boxes,
// dialogs and the small controls the program's screens hold.
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MediatR;

namespace RhoWinGUI
{
    /// <summary>Modal messages in a window of their own.</summary>
    public static class MyMessageBox
    {
        static DialogResult Show(string text, string caption, params DialogResult[] answers)
        {
            using var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new Size(420, 150), ShowInTaskbar = false };
            form.Controls.Add(new Label { Name = "message", Text = text, Dock = DockStyle.Fill, Padding = new Padding(12) });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            foreach (var answer in answers.Reverse())
            {
                buttons.Controls.Add(new Button { Text = answer.ToString(), DialogResult = answer });
            }
            form.Controls.Add(buttons);
            return form.ShowDialog();
        }

        public static void ShowError(string text) => Show(text, "Error", DialogResult.OK);
        public static void ShowWarning(string text) => Show(text, "Warning", DialogResult.OK);
        public static void ShowInformation(string text) => Show(text, "Information", DialogResult.OK);
        public static DialogResult ShowWarningQuestion(string text) => Show(text, "Warning", DialogResult.Yes, DialogResult.No);
    }
}

namespace RhoWinGUI.Frames
{
    /// <summary>Hosts a control with OK and Cancel; OK closes it only when the validator agrees.</summary>
    public class FrmSubmit : Form
    {
        readonly Button ok = new() { Text = "OK", Name = "ok" };

        public FrmSubmit(IMediator? mediator, Control control, Func<IMediator?, Task<bool>> validator, Task<bool>? ready = null)
        {
            Text = control.Text;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(Math.Max(control.Width, 360), control.Height + 44);
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(buttons);
            CancelButton = cancel;
            ok.Click += async (s, e) =>
            {
                if (await validator(mediator)) DialogResult = DialogResult.OK;
            };
            if (ready != null)
            {
                ok.Enabled = false;
                Shown += async (s, e) => ok.Enabled = await ready;
            }
        }
    }

    public class FrmProgressReport : Form
    {
        readonly Label text = new() { Dock = DockStyle.Top, Height = 40 };
        readonly ProgressBar bar = new() { Dock = DockStyle.Top };
        readonly Button close = new() { Text = "Close" };

        public FrmProgressReport()
        {
            Text = "Progress";
            ClientSize = new Size(420, 110);
            StartPosition = FormStartPosition.CenterScreen;
            var stop = new Button { Text = "Stop" };
            stop.Click += (s, e) => _StopClicked?.Invoke(this, EventArgs.Empty);
            close.Click += (s, e) => Close();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { close, stop });
            Controls.AddRange(new Control[] { buttons, bar, text });
        }

        public event EventHandler? _StopClicked;
        public string _Text { get => text.Text; set => text.Text = value; }
        public int _ProgressValue { get => bar.Value; set => bar.Value = Math.Max(0, Math.Min(100, value)); }
        public bool _ShowCloseBtn { get => close.Visible; set => close.Visible = value; }
    }
}

namespace RhoWinGUI.UserControls
{
    /// <summary>A checked list bound to DataSource; a tick writes the item's CheckMember property back.</summary>
    public class ucCheckList : UserControl, ISupportInitialize
    {
        readonly CheckedListBox list = new TallItemList { Dock = DockStyle.Fill, IntegralHeight = false };

        /// <summary>Mono sizes the items to the font's height and cuts off what hangs below the line, such as "_".</summary>
        class TallItemList : CheckedListBox
        {
            public override int ItemHeight { get => Font.Height + 4; set { } }
        }
        object? dataSource;

        public ucCheckList()
        {
            Controls.Add(list);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(list);
            list.ItemCheck += (s, e) =>
            {
                var item = list.Items[e.Index];
                item.GetType().GetProperty(CheckMember)?.SetValue(item, e.NewValue == CheckState.Checked);
            };
        }

        public AppearanceObject Appearance { get; } = new();
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get => list.DisplayMember; set => list.DisplayMember = value; }
        public string CheckMember { get; set; } = "";
        public bool CheckOnClick { get => list.CheckOnClick; set => list.CheckOnClick = value; }

        public object? DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                list.Items.Clear();
                foreach (var item in (value as System.Collections.IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                {
                    list.Items.Add(item, item.GetType().GetProperty(CheckMember)?.GetValue(item) as bool? == true);
                }
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Rows of field, operator and value, joined with " And " into a criteria string.</summary>
    public class ucCustomFilter : UserControl
    {
        static readonly string[] operators = { "=", "<>", ">", ">=", "<", "<=", "Like", "Is Null", "Is Not Null" };
        readonly List<(string Field, string Caption, Type Type)> fields = new();
        readonly FlowLayoutPanel rows = new() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public ucCustomFilter()
        {
            var add = new Button { Text = "Add condition", Dock = DockStyle.Top, Name = "add" };
            add.Click += (s, e) => AddRow();
            rows.ClientSizeChanged += (s, e) =>
            {
                foreach (Control row in rows.Controls) row.Width = RowWidth;
            };
            Controls.Add(rows);
            Controls.Add(add);
        }

        int RowWidth => rows.ClientSize.Width - 6;

        public void _AddColumnToGrid(string field, string caption, Type type, object? unused)
        {
            fields.Add((field, caption, type));
        }

        public void _RemoveFromGrid(string field)
        {
            fields.RemoveAll(f => f.Field == field);
            foreach (var row in rows.Controls.Cast<Control>().ToList())
            {
                if (((ComboBox)row.Controls[0]).SelectedItem is string caption && !fields.Any(f => f.Caption == caption)) row.Dispose();
            }
        }

        void AddRow()
        {
            // The field and the value share what the operator and the remove button leave of the panel's width.
            var row = new TableLayoutPanel { ColumnCount = 4, Width = RowWidth, Height = 30 };
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
            var field = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
            field.Items.AddRange(fields.Select(f => (object)f.Caption).ToArray());
            var op = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
            op.Items.AddRange(operators);
            op.SelectedIndex = 0;
            var remove = new Button { Text = "x", Dock = DockStyle.Fill };
            remove.Click += (s, e) => row.Dispose();
            row.Controls.AddRange(new Control[] { field, op, new TextBox { Dock = DockStyle.Fill }, remove });
            rows.Controls.Add(row);
        }

        public string _FilterString => string.Join(" And ", rows.Controls.Cast<Control>().Select(Condition).Where(c => c != null));

        string? Condition(Control row)
        {
            var caption = ((ComboBox)row.Controls[0]).SelectedItem as string;
            var f = fields.FirstOrDefault(x => x.Caption == caption);
            if (f.Field == null) return null;
            var op = (string)((ComboBox)row.Controls[1]).SelectedItem;
            if (op.StartsWith("Is")) return $"[{f.Field}] {op}";
            var text = row.Controls[2].Text;
            bool numeric = f.Type != typeof(string) && f.Type != typeof(DateTime) && f.Type.IsPrimitive || f.Type == typeof(decimal);
            var value = numeric && decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out _) ? text : "'" + text.Replace("'", "''") + "'";
            return $"[{f.Field}] {op} {value}";
        }
    }

    public class ucTextEdit : TextEdit
    {
        public Color _ForeColor { get => ForeColor; set => ForeColor = value; }
        public Color _NullColor { get; set; }
    }

    public class ucPasswordTextEdit : ucTextEdit
    {
        public ucPasswordTextEdit() { UseSystemPasswordChar = true; }
    }
}
