// Stand-in for DevExpress.XtraTab (no registry here serves DevExpress): a tab control whose
// SelectedPageChanging tells the page about to show.
using System.ComponentModel;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// SelectedPageChanging is raised from TabControl's Selecting, so setting Cancel keeps the
    /// current page.
    /// </summary>
    public enum TabHeaderLocation { Top, Bottom }
    public enum TabOrientation { Default, Horizontal }

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage? page) { Page = page; }
        public XtraTabPage? Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public event TabPageChangingEventHandler? SelectedPageChanging;
        public TabHeaderLocation HeaderLocation { get => Alignment == TabAlignment.Bottom ? TabHeaderLocation.Bottom : TabHeaderLocation.Top; set => Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : TabAlignment.Top; }
        public TabOrientation HeaderOrientation { get; set; }
        public XtraTabPage? SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            var args = new TabPageChangingEventArgs(e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
            base.OnSelecting(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
