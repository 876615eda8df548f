// Stand-in for DevExpress.XtraLayout (no registry here serves DevExpress): each item's control is
// placed at the item's designed location and size inside its groups, scaled to the control's size.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Each pass stretches a group's items so that their designed extent fills the group's inner
    /// area, caps them by MaxSize, and sets each item's control beside its text. The control itself
    /// paints group captions, item texts and separators.
    /// </summary>
    public enum SizeConstraintsType { Default, Custom }

    public class CustomizationFormOptions { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        internal LayoutControl? Owner;
        internal Rectangle Bounds { get; set; }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; } = new(2, 2, 2, 2);
        public bool AllowHotTrack { get; set; }
        public LayoutVisibility Visibility
        {
            get => visibility;
            set { visibility = value; OnVisibilityChanged(); Owner?.Invalidate(); }
        }
        protected virtual void OnVisibilityChanged() { }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control? control;
        public Control? Control { get => control; set { control = value; OnVisibilityChanged(); } }
        protected override void OnVisibilityChanged()
        {
            // Only Never hides the control here, so OnlyInCustomization items stay visible and
            // hidden items keep their space. DevExpress hides such items at run time and gives
            // their space to the others.
            if (control != null) control.Visible = Visibility != LayoutVisibility.Never;
        }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class SimpleSeparator : BaseLayoutItem { }

    public class LayoutGroupItemCollection : List<BaseLayoutItem> { }

    public class CaptionImageOptions { public Image? Image { get; set; } }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new();
        public CaptionImageOptions CaptionImageOptions { get; } = new();
        internal bool ShowsCaption => GroupBordersVisible && TextVisible && !string.IsNullOrEmpty(Text);
    }

    /// <summary>Places its items' controls; draws group captions and item texts.</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        const int CaptionHeight = 28;
        LayoutControlGroup? root;
        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }
        public bool AllowCustomization { get; set; }
        public CustomizationFormOptions OptionsCustomizationForm { get; } = new();
        public LayoutControlGroup? Root { get => root; set { root = value; PerformLayout(); } }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root != null) Arrange(root, ClientRectangle);
            Invalidate();
        }

        void Arrange(BaseLayoutItem item, Rectangle bounds)
        {
            item.Owner = this;
            item.Bounds = bounds;
            if (item is LayoutControlGroup group)
            {
                var inner = bounds;
                if (group.ShowsCaption) inner = new Rectangle(bounds.X + 6, bounds.Y + CaptionHeight, bounds.Width - 12, bounds.Height - CaptionHeight - 6);
                else if (group.GroupBordersVisible) inner = Rectangle.Inflate(bounds, -6, -6);
                int designW = Math.Max(1, group.Items.Max(i => (int?)i.Location.X + i.Size.Width) ?? 1);
                int designH = Math.Max(1, group.Items.Max(i => (int?)i.Location.Y + i.Size.Height) ?? 1);
                float sx = (float)inner.Width / designW, sy = (float)inner.Height / designH;
                foreach (var child in group.Items)
                {
                    // Items scale in proportion: with an inner width of 600 and items reaching
                    // x=300, an item at 150 of width 150 becomes 300 wide and starts 300 into the
                    // area. MinSize and SizeConstraintsType are never read, unlike DevExpress,
                    // which sizes items by their constraints.
                    var r = new Rectangle(inner.X + (int)(child.Location.X * sx), inner.Y + (int)(child.Location.Y * sy), (int)(child.Size.Width * sx), (int)(child.Size.Height * sy));
                    if (child.MaxSize.Width > 0) r.Width = Math.Min(r.Width, child.MaxSize.Width);
                    if (child.MaxSize.Height > 0) r.Height = Math.Min(r.Height, child.MaxSize.Height);
                    Arrange(child, r);
                }
            }
            else if (item is LayoutControlItem li && li.Control != null)
            {
                var r = new Rectangle(bounds.X + li.Padding.Left, bounds.Y + li.Padding.Top, bounds.Width - li.Padding.Left - li.Padding.Right, bounds.Height - li.Padding.Top - li.Padding.Bottom);
                if (li.TextVisible)
                {
                    int textWidth = li.TextSize.Width > 0 ? li.TextSize.Width + 6 : TextRenderer.MeasureText(li.Text, Font).Width + 6;
                    r = new Rectangle(r.X + textWidth, r.Y, r.Width - textWidth, r.Height);
                }
                if (li.Control.Parent != this && li.Control.Parent != null && !(li.Control.Parent is Form)) li.Control.Parent = this;
                li.Control.Bounds = r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null) Draw(e.Graphics, root);
        }

        void Draw(Graphics g, BaseLayoutItem item)
        {
            if (item.Visibility == LayoutVisibility.Never) return;
            if (item is LayoutControlGroup group)
            {
                if (group.ShowsCaption)
                {
                    var header = new Rectangle(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, CaptionHeight - 4);
                    using (var back = new SolidBrush(group.AppearanceGroup.Options.UseBackColor ? group.AppearanceGroup.BackColor : SystemColors.ControlLight))
                        g.FillRectangle(back, header);
                    var fore = group.AppearanceGroup.Options.UseForeColor ? group.AppearanceGroup.ForeColor : ForeColor;
                    var font = group.AppearanceGroup.Options.UseFont ? group.AppearanceGroup.Font : Font;
                    TextRenderer.DrawText(g, group.Text, font, Rectangle.Inflate(header, -6, 0), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    g.DrawRectangle(SystemPens.ControlDark, item.Bounds.X, item.Bounds.Y, item.Bounds.Width - 1, item.Bounds.Height - 1);
                }
                foreach (var child in group.Items) Draw(g, child);
            }
            else if (item is LayoutControlItem li && li.TextVisible && li.Control != null && li.Control.Visible)
            {
                TextRenderer.DrawText(g, li.Text, Font, new Rectangle(item.Bounds.X + 2, item.Bounds.Y, li.Control.Left - item.Bounds.X, item.Bounds.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            else if (item is SimpleSeparator)
            {
                g.DrawLine(SystemPens.ControlDark, item.Bounds.X, item.Bounds.Y, item.Bounds.X, item.Bounds.Bottom);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => PerformLayout();
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}
