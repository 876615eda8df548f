// Stand-in for DevExpress.Utils (no registry here serves DevExpress): appearance and option bags,
// flyout panels, SVG holders that draw nothing (the art is a blank placeholder), the wait panel.
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace DevExpress.Utils
{
    /// <summary>
    /// Appearance objects turn on their Use options when a colour or font is set, and ApplyTo
    /// copies those values to a control. A FlyoutPanel shows inside its own borderless form, which
    /// PopupCloser hides on a press outside it or on Esc.
    /// </summary>
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum PopupToolWindowAnchor { Manual, TopLeft, TopRight, Center }
    public enum ToolTipAnchor { Default }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public event EventHandler? Changed;
        Color backColor, foreColor, borderColor;
        Font font = Control.DefaultFont;
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// Setting BorderColor leaves Options.UseBorderColor off here, unlike DevExpress, which
        /// turns the matching Use option on as it does for the other values.
        /// </summary>
        public Color BorderColor { get => borderColor; set { borderColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; Changed?.Invoke(this, EventArgs.Empty); } }
        public AppearanceOptions Options { get; } = new();
        public TextOptions TextOptions { get; } = new();
        public int BorderSize { get; set; } = 1;

        /// <summary>Copies the colours and font that were set onto a control.</summary>
        public void ApplyTo(Control c)
        {
            if (Options.UseBackColor && backColor != Color.Empty) c.BackColor = backColor;
            if (Options.UseForeColor && foreColor != Color.Empty) c.ForeColor = foreColor;
            if (Options.UseFont) c.Font = font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class ImageOptions
    {
        public Svg.SvgImage? SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Image? Image { get; set; }
        public XtraEditors.ImageAlignToText ImageToTextAlignment { get; set; }
    }

    public class FlyoutPanelOptions
    {
        public PopupToolWindowAnchor AnchorType { get; set; }
    }

    /// <summary>
    /// Hides a pop-up window on a press outside it and on Esc. Deactivate alone is not enough: Mono
    /// does not raise it for borderless windows, nor at all without a window manager.
    /// </summary>
    sealed class PopupCloser : IMessageFilter
    {
        readonly Form window;
        readonly Action hide;

        PopupCloser(Form window, Action hide) { this.window = window; this.hide = hide; }

        public static void Attach(Form window, Action hide)
        {
            var closer = new PopupCloser(window, hide);
            Application.AddMessageFilter(closer);
            window.Deactivate += (s, e) => hide();
            // The keyboard goes back to the window it was opened from, for its shortcuts.
            window.VisibleChanged += (s, e) => { if (!window.Visible) window.Owner?.ActiveControl?.Focus(); };
            window.Disposed += (s, e) => Application.RemoveMessageFilter(closer);
        }

        public bool PreFilterMessage(ref Message m)
        {
            const int LButtonDown = 0x201, RButtonDown = 0x204, MButtonDown = 0x207, NcLButtonDown = 0xA1, KeyDown = 0x100;
            if (!window.Visible) return false;
            bool esc = m.Msg == KeyDown && (Keys)(int)m.WParam == Keys.Escape;
            var target = Control.FromHandle(m.HWnd);
            bool outside = m.Msg is LButtonDown or RButtonDown or MButtonDown or NcLButtonDown && target != window && !window.Contains(target);
            if (esc || outside) hide();
            return esc;
        }
    }

    /// <summary>A panel that stays hidden until ShowBeakForm shows it in a borderless window at a screen point.</summary>
    public class FlyoutPanel : UserControl, ISupportInitialize
    {
        Form? beakForm;
        public FlyoutPanel() { base.Visible = false; }
        public AppearanceObject Appearance { get; } = new();
        public FlyoutPanelOptions Options { get; } = new();
        public Control? OwnerControl { get; set; }

        public void ShowBeakForm(Point screenPoint)
        {
            if (beakForm == null || beakForm.IsDisposed)
            {
                // This is a plain borderless form, without the beak that DevExpress draws towards
                // the shown point.
                beakForm = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
                PopupCloser.Attach(beakForm, Hide);
            }
            beakForm.Size = Size;
            if (Parent != beakForm)
            {
                Parent = beakForm;
                Dock = DockStyle.Fill;
            }
            beakForm.Location = Options.AnchorType == PopupToolWindowAnchor.TopRight ? new Point(screenPoint.X - Width, screenPoint.Y) : screenPoint;
            base.Visible = true;
            if (!beakForm.Visible)
            {
                beakForm.Show(OwnerControl?.FindForm());
            }
        }

        public new void Hide()
        {
            base.Visible = false;
            beakForm?.Hide();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanel? FlyoutPanel { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.Utils.Html
{
    public class HtmlTemplate
    {
        public string Name { get; set; } = "";
        public string Styles { get; set; } = "";
        public string Template { get; set; } = "";

        /// <summary>The template as plain text: each ${Name} is the item's property, tags are left out.</summary>
        public string Render(object? item)
        {
            var text = Regex.Replace(Template ?? "", @"\$\{(\w+)\}", m => item?.GetType().GetProperty(m.Groups[1].Value)?.GetValue(item)?.ToString() ?? "");
            text = Regex.Replace(text, "<[^>]*>", " ");
            return Regex.Replace(text, @"\s+", " ").Trim();
        }
    }

    public class HtmlTemplateCollection : List<HtmlTemplate> { }
}

namespace DevExpress.Utils.Animation
{
    public enum WaitingAnimatorType { Default, Line }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsPaint
    {
        public object SaveCacheState(GraphicsCache cache, bool unused) => cache.Graphics.Save();
        public void RestoreCacheState(GraphicsCache cache, object state) => cache.Graphics.Restore((GraphicsState)state);
    }

    /// <summary>The Graphics being painted, with the calls the drawing handlers make.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
        public GraphicsPaint Paint { get; } = new();
        public SmoothingMode SmoothingMode { get => Graphics.SmoothingMode; set => Graphics.SmoothingMode = value; }
        public void ScaleTransform(float sx, float sy) => Graphics.ScaleTransform(sx, sy);
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>Holds an SVG's bytes and its size; the art is a blank placeholder, so nothing is drawn.</summary>
    public class SvgImage
    {
        protected SvgImage(byte[] bytes)
        {
            Bytes = bytes;
            var text = System.Text.Encoding.UTF8.GetString(bytes);
            float Read(string name)
            {
                var m = Regex.Match(text, name + "=\"([0-9.]+)");
                return m.Success ? float.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) : 16f;
            }
            Width = Read("width");
            Height = Read("height");
        }
        public byte[] Bytes { get; }
        public float Width { get; }
        public float Height { get; }

        protected static byte[] ReadAll(Stream stream)
        {
            using var ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        public static SvgImage FromStream(Stream stream) => new SvgImage(ReadAll(stream));
    }

    public class SvgBitmap : SvgImage
    {
        SvgBitmap(byte[] bytes) : base(bytes) { }
        public static new SvgBitmap FromStream(Stream stream) => new SvgBitmap(ReadAll(stream));
        public RectangleF GetBounds(bool unused) => new RectangleF(0, 0, Width, Height);
        public void RenderToSvgGraphics(GraphicsCacheSvgWrapper graphics) { }
    }

    public class GraphicsCacheSvgWrapper : IDisposable
    {
        public GraphicsCacheSvgWrapper(Drawing.GraphicsCache cache) { Cache = cache; }
        public Drawing.GraphicsCache Cache { get; }
        public void Dispose() { }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A "Loading..." panel.</summary>
    public class ProgressPanel : Control
    {
        public ProgressPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }
        public Utils.AppearanceObject Appearance { get; } = new();
        public ContentAlignment ContentAlignment { get; set; }
        public Utils.Animation.WaitingAnimatorType WaitAnimationType { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // This always draws a fixed grey Loading... text with no animation, ignoring
            // Appearance, ContentAlignment and WaitAnimationType. DevExpress shows an animated
            // indicator with its caption and description.
            TextRenderer.DrawText(e.Graphics, "Loading...", Font, ClientRectangle, Color.DimGray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
