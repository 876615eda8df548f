// Stand-in for DevExpress.XtraBars (no registry here serves DevExpress): bars as tool strips docked in
// the manager's form, pop-up menus as context menus, pop-up containers and dock panels as small windows.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom }
    public enum BarCanDockStyle { All, Bottom }
    public enum BarItemVisibility { Always, Never }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarLinkUserDefines { None, PaintStyle }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemAppearance { public AppearanceObject Normal { get; } = new(); }

    /// <summary>An item shown as a tool strip button or label wherever a bar or menu links it.</summary>
    public class BarItem : Component
    {
        readonly List<ToolStripItem> views = new();
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        public string Caption { get => caption; set { caption = value; Update(); } }
        public bool Enabled { get => enabled; set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Update(); } }
        public int Id { get; set; }
        public string Name { get; set; } = "";
        /// <summary>
        /// The image and paint style are stored but never drawn, so items show only their caption,
        /// whereas DevExpress draws glyphs.
        /// </summary>
        public ImageOptions ImageOptions { get; } = new();
        public BarItemPaintStyle PaintStyle { get; set; }
        public BorderStyles Border { get; set; }
        public BarItemAppearance ItemAppearance { get; } = new();
        public BarItemLinkAlignment Alignment { get; set; }
        public DefaultBoolean ShowItemShortcut { get; set; }
        public event ItemClickEventHandler? ItemClick;

        public void PerformClick() { if (Enabled) OnClick(); }
        protected virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        protected virtual ToolStripItem NewView() => new ToolStripButton();

        internal ToolStripItem CreateView()
        {
            var view = NewView();
            view.Click += (s, e) => OnClick();
            if (Alignment == BarItemLinkAlignment.Right) view.Alignment = ToolStripItemAlignment.Right;
            views.Add(view);
            Update();
            return view;
        }

        protected virtual void Update()
        {
            foreach (var v in views)
            {
                v.Text = Caption;
                v.Enabled = Enabled;
                v.Visible = Visibility == BarItemVisibility.Always;
                if (ItemAppearance.Normal.Options.UseForeColor) v.ForeColor = ItemAppearance.Normal.ForeColor;
            }
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem NewView() => new ToolStripLabel();
    }

    public class BarToggleSwitchItem : BarItem
    {
        bool isChecked;
        public event ItemClickEventHandler? CheckedChanged;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; Update(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this)); }
        }
        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
        protected override ToolStripItem NewView()
        {
            var b = new ToolStripButton();
            CheckedChanged += (s, e) => b.Checked = Checked;
            return b;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) { Item = item; }
        /// <summary>
        /// Only the item and beginGroup are kept. Visibility, key tip, width, glyph and paint style
        /// are dropped, whereas DevExpress applies them to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool beginGroup, bool visible, bool userCaption, int width, object? userGlyph, BarItemPaintStyle paintStyle)
        {
            Item = item;
            BeginGroup = beginGroup;
        }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo> { }

    public class BarOptions
    {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
    }

    /// <summary>A tool strip with a button or label for each linked item.</summary>
    public class Bar
    {
        bool visible = true;
        internal ToolStrip? Strip;
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new();
        public BarOptions OptionsBar { get; } = new();
        public bool Visible
        {
            get => visible;
            // The dock is set to a fixed 26 pixels when shown and to 0 when hidden; DevExpress
            // sizes the dock from the bar's content.
            set { visible = value; if (Strip != null) { Strip.Visible = value; Strip.Parent!.Height = value ? 26 : 0; } }
        }
    }

    public class BarDockControl : Panel
    {
        public BarManager? Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }
        public Control? Form { get; set; }
        public List<Bar> Bars { get; } = new();
        public List<BarItem> Items { get; } = new();
        public List<BarDockControl> DockControls { get; } = new();
        public int MaxItemId { get; set; }
        /// <summary>
        /// Stored only: the status bar gets no treatment beyond its DockStyle, unlike DevExpress.
        /// </summary>
        public Bar? StatusBar { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit()
        {
            foreach (var bar in Bars)
            {
                var dock = DockControls.FirstOrDefault(d => d.Dock == (bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top));
                if (dock == null) continue;
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
                foreach (var link in bar.LinksPersistInfo)
                {
                    if (link.BeginGroup) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(link.Item.CreateView());
                }
                dock.Controls.Add(strip);
                bar.Strip = strip;
                bar.Visible = bar.Visible;
            }
        }
    }

    /// <summary>Shows the linked items as a context menu at a screen point.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip? menu;
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container.Add(this); }
        public LinksInfo LinksPersistInfo { get; } = new();
        public BarManager? Manager { get; set; }
        public string Name { get; set; } = "";
        public object? Tag { get; set; }
        public event EventHandler? CloseUp;

        public void ShowPopup(Point screenPoint)
        {
            // The menu is built on the first show only, so links added afterwards never appear;
            // DevExpress shows the current links.
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                foreach (var link in LinksPersistInfo)
                {
                    // BeginGroup is ignored here, so menus get no separators, unlike DevExpress.
                    menu.Items.Add(link.Item.CreateView());
                }
                // The items' clicks run before CloseUp, as the handlers expect.
                menu.Closed += (s, e) => menu.BeginInvoke(new Action(() => CloseUp?.Invoke(this, EventArgs.Empty)));
            }
            menu.Show(screenPoint);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A panel that a drop-down button shows in a borderless window under itself.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        Form? popup;
        public PopupControlContainer() { }
        public PopupControlContainer(IContainer container) { container.Add(this); }
        public BarManager? Manager { get; set; }
        public bool ShowSizeGrip { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public void ShowPopup(Point screenPoint, Form? owner)
        {
            if (popup == null || popup.IsDisposed)
            {
                popup = new Form { FormBorderStyle = ShowSizeGrip ? FormBorderStyle.SizableToolWindow : FormBorderStyle.None, ControlBox = false, Text = "", ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
                PopupCloser.Attach(popup, popup.Hide);
                // Sized from the panel once only: Mono reads ClientSize back smaller than it was set.
                popup.ClientSize = Size;
                Parent = popup;
                popup.VisibleChanged += (s, e) =>
                {
                    if (!popup.Visible) { Dock = DockStyle.None; Width = popup.ClientSize.Width; }
                };
            }
            else
            {
                // Takes a width set while it was hidden; the height stays as the user left it.
                popup.Width += Width - popup.ClientSize.Width;
            }
            Dock = DockStyle.Fill;
            Visible = true;
            popup.Location = screenPoint;
            if (!popup.Visible) popup.Show(owner);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Left, Right, Top, Bottom, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }
    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);

    public class DockPanelOptions { public bool ShowMaximizeButton { get; set; } }

    /// <summary>A panel with a close button; closing it hides it and raises ClosedPanel.</summary>
    public class DockPanel : Panel
    {
        DockVisibility visibility = DockVisibility.Visible;
        public DockPanel()
        {
            var close = new Button { Text = "x", Size = new Size(20, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right, FlatStyle = FlatStyle.Flat };
            close.Click += (s, e) =>
            {
                Visibility = DockVisibility.Hidden;
                ClosedPanel?.Invoke(this, new DockPanelEventArgs(this));
            };
            Controls.Add(close);
            Resize += (s, e) => close.Location = new Point(Width - 22, 2);
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
        public event DockPanelEventHandler? ClosedPanel;
        /// <summary>
        /// Only stored: the panel's own Control.Dock is not changed, whereas DevExpress docks the
        /// panel by this value.
        /// </summary>
        public new DockingStyle Dock { get; set; }
        public Size FloatSize { get; set; }
        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new();
        public Size OriginalSize { get; set; }
        public int SavedIndex { get; set; }

        public DockVisibility Visibility
        {
            get => visibility;
            set
            {
                visibility = value;
                Visible = value == DockVisibility.Visible;
                if (Visible) BringToFront();
            }
        }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container.Add(this); }
        public Control? Form { get; set; }
        public List<DockPanel> HiddenPanels { get; } = new();
        public Docking2010.Views.DockingViewStyle Style { get; set; }
        public List<string> TopZIndexControls { get; } = new();
        void ISupportInitialize.BeginInit() { }
        /// <summary>
        /// EndInit does nothing, so no panel is docked, floated or auto-hidden by this manager,
        /// unlike DevExpress.
        /// </summary>
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum DockingViewStyle { Default, Light }
}
