/*
 * Edits the saved connection list in place. The list box shows the items by name, and selecting
 * one copies its fields into the editors. The add, save and remove buttons change the list, redraw
 * the box and raise _Changed. Names are kept unique after trimming and compared case-sensitively.
 * Setting _TokenList replaces the list without raising _Changed.
 */
using DevExpress.XtraEditors;
using RhoDbSpecificationAppLayer;
using RhoWinGUI;

namespace DataManagement.UserControls
{
    /// <summary>
    /// The saved database connections, with add, edit and remove. _Changed is raised on every change.
    /// </summary>
    public class ucDbList : XtraUserControl
    {
        public class DataConnectionListItem
        {
            public string Name { get; set; } = "";
            public DataProviderEnum Provider { get; set; }
            public string ConnectionString { get; set; } = "";

            /// <summary>
            /// The list box shows each item through this text.
            /// </summary>
            public override string ToString() => Name;
        }

        private List<DataConnectionListItem> tokenList = new List<DataConnectionListItem>();
        private ListBox lbConnections;
        private TextEdit tName;
        private TextEdit tConnectionString;
        private ComboBox cbProvider;
        private SimpleButton comAdd;
        private SimpleButton comUpdate;
        private SimpleButton comRemove;

        public ucDbList()
        {
            InitializeComponent();
        }

        public event EventHandler? _Changed;

        /// <summary>
        /// The getter returns the list object itself, so edits made here change the caller's list
        /// too. A null value becomes an empty list.
        /// </summary>
        public List<DataConnectionListItem> _TokenList
        {
            get => tokenList;
            set
            {
                tokenList = value ?? new List<DataConnectionListItem>();
                RefreshList();
            }
        }

        /// <summary>
        /// Rebuilding the items makes renamed entries show their new name; it also clears the
        /// selection.
        /// </summary>
        private void RefreshList()
        {
            lbConnections.Items.Clear();
            lbConnections.Items.AddRange(tokenList.ToArray());
        }

        private void lbConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbConnections.SelectedItem is DataConnectionListItem item)
            {
                tName.Text = item.Name;
                cbProvider.SelectedItem = item.Provider;
                tConnectionString.Text = item.ConnectionString;
            }
        }

        private void comAdd_Click(object sender, EventArgs e)
        {
            // Example: with "Test" saved, " Test " is refused, while "test" is accepted.
            if (tokenList.Any(t => t.Name == tName.Text.Trim()))
            {
                MyMessageBox.ShowError(Properties.Resources.ucDbList_AlreadyInTheList);
                return;
            }

            // cbProvider always has a selection, since it is a drop-down list set to index 0 at
            // start.
            tokenList.Add(new DataConnectionListItem { Name = tName.Text.Trim(), Provider = (DataProviderEnum)cbProvider.SelectedItem, ConnectionString = tConnectionString.Text.Trim() });
            RefreshList();
            _Changed?.Invoke(this, EventArgs.Empty);
        }

        private void comUpdate_Click(object sender, EventArgs e)
        {
            if (!(lbConnections.SelectedItem is DataConnectionListItem item))
            {
                return;
            }
            // The edited item itself is left out, so saving it under its own name passes.
            if (tokenList.Any(t => t != item && t.Name == tName.Text.Trim()))
            {
                MyMessageBox.ShowError(Properties.Resources.ucDbList_AlreadyInTheList);
                return;
            }

            item.Name = tName.Text.Trim();
            item.Provider = (DataProviderEnum)cbProvider.SelectedItem;
            item.ConnectionString = tConnectionString.Text.Trim();
            RefreshList();
            _Changed?.Invoke(this, EventArgs.Empty);
        }

        private void comRemove_Click(object sender, EventArgs e)
        {
            if (lbConnections.SelectedItem is DataConnectionListItem item
                && MyMessageBox.ShowWarningQuestion(Properties.Resources.ucDbList_SureToRemoveSelectedConnection) == DialogResult.Yes)
            {
                tokenList.Remove(item);
                RefreshList();
                _Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            lbConnections = new ListBox { Name = "lbConnections", Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
            lbConnections.SelectedIndexChanged += lbConnections_SelectedIndexChanged;
            tName = new TextEdit { Name = "tName", Location = new Point(320, 12), Width = 300 };
            cbProvider = new ComboBox { Name = "cbProvider", Location = new Point(320, 40), Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
            cbProvider.Items.AddRange(Enum.GetValues(typeof(DataProviderEnum)).Cast<object>().ToArray());
            cbProvider.SelectedIndex = 0;
            tConnectionString = new TextEdit { Name = "tConnectionString", Location = new Point(320, 68), Width = 300 };
            comAdd = new SimpleButton { Name = "comAdd", Text = "Add", Location = new Point(320, 100) };
            comUpdate = new SimpleButton { Name = "comUpdate", Text = "Save changes", Location = new Point(400, 100), Width = 100 };
            comRemove = new SimpleButton { Name = "comRemove", Text = "Remove", Location = new Point(506, 100) };
            comAdd.Click += comAdd_Click;
            comUpdate.Click += comUpdate_Click;
            comRemove.Click += comRemove_Click;
            Controls.Add(new LabelControl { Text = "Name", Location = new Point(210, 15), AutoSize = true });
            Controls.Add(new LabelControl { Text = "Database", Location = new Point(210, 43), AutoSize = true });
            Controls.Add(new LabelControl { Text = "Connection string", Location = new Point(210, 71), AutoSize = true });
            Controls.AddRange(new Control[] { tName, cbProvider, tConnectionString, comAdd, comUpdate, comRemove, lbConnections });
            Name = "ucDbList";
            Size = new Size(640, 400);
        }
    }
}
