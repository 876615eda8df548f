// Stand-in for DevExpress.XtraDiagram, DevExpress.Diagram.Core and DevExpress.Data.Filtering (no
// registry here serves DevExpress): a diagram that draws lists, containers, shapes and connectors,
// and a controller that generates them from data objects and their bindings.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.RegularExpressions;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.Data.Filtering
{
    public interface ICustomFunctionOperator
    {
        string Name { get; }
        object Evaluate(params object[] operands);
        Type ResultType(params Type[] operands);
    }

    /// <summary>The registry of criteria functions that a binding such as "Name([Property])" calls.</summary>
    public static class CriteriaOperator
    {
        static readonly Dictionary<string, ICustomFunctionOperator> functions = new();
        public static void RegisterCustomFunction(ICustomFunctionOperator function) => functions[function.Name] = function;

        /// <summary>Evaluates a property path or a call of a registered function over one property.</summary>
        public static object? Evaluate(string expression, object? context)
        {
            object? Property(string name) => context?.GetType().GetProperty(name)?.GetValue(context);
            // Only a bare property name, or a call of a registered function on one bracketed
            // property, is understood here. DevExpress parses the whole criteria language, with
            // operators, literals and bracketed paths. Here "[Name]" on its own or a dotted path
            // looks up a property by that literal text and gives null.
            var call = Regex.Match(expression, @"^(\w+)\(\[(\w+)\]\)$");
            if (!call.Success) return Property(expression);
            return functions[call.Groups[1].Value].Evaluate(Property(call.Groups[2].Value)!);
        }
    }
}

namespace DevExpress.Diagram.Core
{
    public interface IKeySelector { object GetKey(object obj); }
    public enum PointerToolDragMode { RectangleSelection, Pan }
    public enum CanvasSizeMode { None, Fill }
    public enum PropertiesPanelVisibility { Visible, Closed }
    public enum ToolboxVisibility { Visible, Closed }
    public enum DiagramThemes { Office, Linear }
    public enum DiagramConnectorsSeparationMode { None, AllConnectors }
    public enum SelectionMode { Single, Multiple }
    public enum ContainerDragMode { ByHeader, ByAnyPoint }
    public enum ConnectorType { Straight, RightAngle }
    public enum DiagramActionStage { Started, Continue, Finished }

    public class StencilCollection : List<string>
    {
        public StencilCollection(string[] names) : base(names) { }
    }

    public static class StandardContainers { public static readonly object Classic = "Classic"; }
    public static class ArrowDescriptions { public static readonly object Diamond = "Diamond"; }
}

namespace DevExpress.XtraDiagram
{
    public class DiagramBinding
    {
        public DiagramBinding(string propertyName, string expression) { PropertyName = propertyName; Expression = expression; }
        public string PropertyName { get; }
        public string Expression { get; }

        internal void Apply(DiagramItem item)
        {
            var value = Data.Filtering.CriteriaOperator.Evaluate(Expression, item.DataContext);
            var property = item.GetType().GetProperty(PropertyName)!;
            property.SetValue(item, value == null ? null : Convert.ChangeType(value, property.PropertyType));
        }
    }

    public class PointCollection : List<PointFloat>
    {
        public PointCollection(IEnumerable<PointFloat> points) : base(points) { }
    }

    public class DiagramItemCollection : Collection<DiagramItem>
    {
        readonly DiagramItem? owner;
        internal DiagramItemCollection(DiagramItem? owner) { this.owner = owner; }
        protected override void InsertItem(int index, DiagramItem item)
        {
            item.ParentItem = owner;
            base.InsertItem(index, item);
        }
    }

    public class DiagramItem : Component
    {
        object? dataContext;
        float width = 100, height = 75;
        internal RectangleF Bounds { get; set; }
        public DiagramItem() { Items = new DiagramItemCollection(this); }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get => width; set { width = value; SizeChanged?.Invoke(this, EventArgs.Empty); } }
        public float Height { get => height; set { height = value; SizeChanged?.Invoke(this, EventArgs.Empty); } }
        public PointF Position => new(X, Y);
        public object? Tag { get; set; }
        public AppearanceObject Appearance { get; } = new();
        public bool CanSelect { get; set; } = true;
        public bool CanEdit { get; set; } = true;
        public bool CanChangeParent { get; set; } = true;
        public bool CanSnapToThisItem { get; set; } = true;
        /// <summary>
        /// Of the Can flags on DiagramItem, only CanSelect is read in this stub, so a list with
        /// CanMove or CanEdit set to false can still be dragged and resized. DevExpress honours
        /// these flags.
        /// </summary>
        public bool CanMove { get; set; } = true;
        public bool CanCollapse { get; set; }
        public bool AffectedByLayoutAlgorithms { get; set; } = true;
        public List<DiagramBinding> Bindings { get; } = new();
        public PointCollection? ConnectionPoints { get; set; }
        public DiagramItemCollection Items { get; }
        public DiagramItem? ParentItem { get; internal set; }
        /// <summary>The data object of the item, or else of the nearest parent that has one.</summary>
        public object? DataContext { get => dataContext ?? ParentItem?.DataContext; set => dataContext = value; }
        public event EventHandler? PositionChanged;
        public event EventHandler? SizeChanged;
        internal void RaisePositionChanged() => PositionChanged?.Invoke(this, EventArgs.Empty);
    }

    public class DiagramShape : DiagramItem
    {
        public DiagramShape() { Appearance.BorderSize = 1; }
        public string Content { get; set; } = "";
    }

    public class DiagramContainer : DiagramItem { }

    public class DiagramList : DiagramContainer
    {
        public bool ShowHeader { get; set; }
        public string Header { get; set; } = "";
        public ContainerDragMode DragMode { get; set; }
        public object? Shape { get; set; }
    }

    public class DiagramConnector : DiagramItem
    {
        public bool CanDragBeginPoint { get; set; }
        public bool CanChangeRoute { get; set; }
        public bool CanDragEndPoint { get; set; }
        public ConnectorType Type { get; set; }
        public object? BeginArrow { get; set; }
        public object? EndArrow { get; set; }
        public int BeginLabelArrowOffset { get; set; }
        public string BeginLeftLabel { get; set; } = "";
        public string EndLeftLabel { get; set; } = "";
        public DiagramItem? BeginItem { get; set; }
        public DiagramItem? EndItem { get; set; }
    }

    public class CustomDrawItemEventArgs : EventArgs
    {
        public CustomDrawItemEventArgs(DiagramItem item, GraphicsCache cache) { Item = item; GraphicsCache = cache; }
        public DiagramItem Item { get; }
        public GraphicsCache GraphicsCache { get; }
    }

    public class ResizingItem
    {
        public ResizingItem(DiagramItem item, SizeF newSize) { Item = item; NewSize = newSize; }
        public DiagramItem Item { get; }
        public SizeF NewSize { get; }
    }

    public class DiagramItemsResizingEventArgs : EventArgs
    {
        public DiagramItemsResizingEventArgs(DiagramActionStage stage, IList<ResizingItem> items) { Stage = stage; Items = items; }
        public DiagramActionStage Stage { get; }
        public IList<ResizingItem> Items { get; }
    }

    public class DiagramOptionsBehavior
    {
        public PointerToolDragMode PointerToolDragMode { get; set; }
        public StencilCollection? SelectedStencils { get; set; }
        public Diagram.Core.SelectionMode SelectionMode { get; set; }
        public bool ShowQuickShapes { get; set; }
        public bool SnapToGrid { get; set; }
        public bool SnapToItems { get; set; }
        public bool AllowPropertiesPanel { get; set; }
        public DiagramConnectorsSeparationMode ConnectorsSeparationMode { get; set; }
    }

    /// <summary>
    /// IsReadOnly and AllowCollapseContainers are stored but never read in this stub, so lists stay
    /// movable and resizable on a read-only diagram. DevExpress blocks editing when IsReadOnly is
    /// set.
    /// </summary>
    public class DiagramOptionsProtection
    {
        public bool AllowCollapseContainers { get; set; }
        public bool IsReadOnly { get; set; }
    }

    /// <summary>
    /// Only ShowPanAndZoomPanel has an effect in this stub. The other view options, including
    /// ZoomFactor and ShowGrid, are kept but never read by the drawing code, whereas DevExpress
    /// scales the canvas and draws the grid from them.
    /// </summary>
    public class DiagramOptionsView
    {
        readonly DiagramControl owner;
        bool showPanAndZoom;
        internal DiagramOptionsView(DiagramControl owner) { this.owner = owner; }
        public CanvasSizeMode CanvasSizeMode { get; set; }
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public PropertiesPanelVisibility PropertiesPanelVisibility { get; set; }
        public ToolboxVisibility ToolboxVisibility { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowPageBreaks { get; set; }
        public bool ShowRulers { get; set; }
        public DiagramThemes Theme { get; set; }
        public Padding ScrollMargin { get; set; }
        public float ZoomFactor { get; set; } = 1f;
        public bool ShowPanAndZoomPanel
        {
            get => showPanAndZoom;
            set
            {
                showPanAndZoom = value;
                if (owner.PanAndZoom != null) owner.PanAndZoom.Visibility = value ? XtraBars.Docking.DockVisibility.Visible : XtraBars.Docking.DockVisibility.Hidden;
            }
        }
    }

    /// <summary>Draws its items and lets the user select, move and resize the lists.</summary>
    public class DiagramControl : ScrollableControl, ISupportInitialize
    {
        const float HeaderHeight = 32f, CanvasMargin = 10f;
        DiagramList? dragged;
        bool resizing;
        Point lastMouse;

        public DiagramControl()
        {
            OptionsView = new DiagramOptionsView(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.White;
            AutoScroll = true;
        }
        public DiagramOptionsBehavior OptionsBehavior { get; } = new();
        public DiagramOptionsProtection OptionsProtection { get; } = new();
        public DiagramOptionsView OptionsView { get; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public Docking.PanAndZoomDockPanel? PanAndZoom { get => panAndZoom; set { panAndZoom = value; if (value != null) value.Diagram = this; } }
        Docking.PanAndZoomDockPanel? panAndZoom;
        public DiagramItemCollection Items { get; } = new(null);
        public IList<DiagramItem> SelectedItems { get; } = new List<DiagramItem>();
        public event EventHandler<CustomDrawItemEventArgs>? CustomDrawItem;
        public event EventHandler<DiagramItemsResizingEventArgs>? ItemsResizing;

        void LayoutItems()
        {
            foreach (var item in Items.Where(i => i is not DiagramConnector))
            {
                item.Bounds = new RectangleF(item.X + CanvasMargin, item.Y + CanvasMargin, item.Width, item.Height);
                LayoutChildren(item);
            }
        }

        static void LayoutChildren(DiagramItem item)
        {
            if (item is DiagramList list)
            {
                float y = item.Bounds.Y + (list.ShowHeader ? HeaderHeight : 0);
                foreach (var child in list.Items)
                {
                    child.Bounds = new RectangleF(item.Bounds.X, y, item.Bounds.Width, child.Height);
                    LayoutChildren(child);
                    y += child.Height;
                }
                item.Bounds = new RectangleF(item.Bounds.X, item.Bounds.Y, item.Bounds.Width, y - item.Bounds.Y);
            }
            else
            {
                foreach (var child in item.Items)
                {
                    child.Bounds = new RectangleF(item.Bounds.X + child.X, item.Bounds.Y + child.Y, child.Width, child.Height);
                    LayoutChildren(child);
                }
            }
        }

        /// <summary>The innermost item at a point of the control, or null.</summary>
        public DiagramItem? CalcHitItem(Point point)
        {
            LayoutItems();
            var p = new PointF(point.X - AutoScrollPosition.X, point.Y - AutoScrollPosition.Y);
            DiagramItem? Hit(DiagramItem item)
            {
                if (!item.Bounds.Contains(p)) return null;
                foreach (var child in item.Items.Reverse())
                {
                    var h = Hit(child);
                    if (h != null) return h;
                }
                return item;
            }
            return Items.Where(i => i is not DiagramConnector).Reverse().Select(Hit).FirstOrDefault(h => h != null);
        }

        public void FitToDrawing()
        {
            LayoutItems();
            var shapes = Items.Where(i => i is not DiagramConnector).ToList();
            AutoScrollMinSize = shapes.Count == 0 ? Size.Empty
                : new Size((int)(shapes.Max(i => i.Bounds.Right) + CanvasMargin), (int)(shapes.Max(i => i.Bounds.Bottom) + CanvasMargin));
            Invalidate();
        }

        /// <summary>
        /// The horz and vert arguments are ignored and the point itself becomes the scroll offset.
        /// DevExpress places the point in the view according to those alignments.
        /// </summary>
        public void ScrollToPoint(PointFloat point, HorzAlignment horz, VertAlignment vert) => AutoScrollPosition = new Point((int)point.X, (int)point.Y);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            DrawTo(e.Graphics);
            PanAndZoom?.Invalidate();
        }

        internal void DrawTo(Graphics g)
        {
            LayoutItems();
            foreach (var item in Items.Where(i => i is not DiagramConnector)) DrawItem(g, item);
            foreach (var connector in Items.OfType<DiagramConnector>()) DrawConnector(g, connector);
        }

        void DrawItem(Graphics g, DiagramItem item)
        {
            var r = item.Bounds;
            if (item.Appearance.Options.UseBackColor && item.Appearance.BackColor.A > 0)
                using (var b = new SolidBrush(item.Appearance.BackColor)) g.FillRectangle(b, r);
            if (item is DiagramList list)
            {
                g.FillRectangle(Brushes.White, r);
                if (list.ShowHeader)
                {
                    var header = new RectangleF(r.X, r.Y, r.Width, HeaderHeight);
                    g.FillRectangle(SelectedItems.Contains(item) ? Brushes.LightSteelBlue : Brushes.Gainsboro, header);
                    TextRenderer.DrawText(g, list.Header, item.Appearance.Font, Rectangle.Round(header), Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            if (item is DiagramShape shape && !string.IsNullOrEmpty(shape.Content))
            {
                var fore = item.Appearance.Options.UseForeColor ? item.Appearance.ForeColor : Color.Black;
                TextRenderer.DrawText(g, shape.Content, item.Appearance.Font, Rectangle.Round(r), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            if (item.Appearance.BorderSize > 0)
                using (var pen = new Pen(Color.SlateGray, item.Appearance.BorderSize)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            var state = g.Save();
            g.TranslateTransform(r.X, r.Y);
            CustomDrawItem?.Invoke(this, new CustomDrawItemEventArgs(item, new GraphicsCache(g)));
            g.Restore(state);
            foreach (var child in item.Items) DrawItem(g, child);
        }

        static IEnumerable<PointF> Points(DiagramItem item)
        {
            var r = item.Bounds;
            return (item.ConnectionPoints ?? new PointCollection(new[] { new PointFloat(.5f, .5f) })).Select(p => new PointF(r.X + p.X * r.Width, r.Y + p.Y * r.Height));
        }

        void DrawConnector(Graphics g, DiagramConnector c)
        {
            if (c.BeginItem == null || c.EndItem == null) return;
            var pair = Points(c.BeginItem).SelectMany(a => Points(c.EndItem).Select(b => (a, b)))
                .OrderBy(t => Math.Abs(t.a.X - t.b.X) + Math.Abs(t.a.Y - t.b.Y)).First();
            using var pen = new Pen(Color.DarkSlateBlue, c.Appearance.BorderSize);
            float midX = (pair.a.X + pair.b.X) / 2;
            g.DrawLines(pen, c.Type == ConnectorType.RightAngle
                ? new[] { pair.a, new PointF(midX, pair.a.Y), new PointF(midX, pair.b.Y), pair.b }
                : new[] { pair.a, pair.b });
            g.DrawString(c.BeginLeftLabel, c.Appearance.Font, Brushes.Black, pair.a.X + (pair.a.X < midX ? 4 : -16), pair.a.Y - 20);
            g.DrawString(c.EndLeftLabel, c.Appearance.Font, Brushes.Black, pair.b.X + (pair.b.X < midX ? 4 : -16), pair.b.Y - 20);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = CalcHitItem(e.Location);
            var root = hit;
            while (root?.ParentItem != null) root = root.ParentItem;
            SelectedItems.Clear();
            if (root != null && root.CanSelect) SelectedItems.Add(root);
            if (e.Button == MouseButtons.Left && root is DiagramList list)
            {
                float x = e.X - AutoScrollPosition.X, y = e.Y - AutoScrollPosition.Y;
                resizing = x > list.Bounds.Right - 6;
                if (resizing || y < list.Bounds.Y + HeaderHeight) dragged = list;
                lastMouse = e.Location;
            }
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged == null) return;
            int dx = e.X - lastMouse.X, dy = e.Y - lastMouse.Y;
            lastMouse = e.Location;
            if (resizing)
            {
                dragged.Width = Math.Max(120, dragged.Width + dx);
            }
            else
            {
                dragged.X += dx;
                dragged.Y += dy;
                dragged.RaisePositionChanged();
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (dragged != null && resizing)
            {
                ItemsResizing?.Invoke(this, new DiagramItemsResizingEventArgs(DiagramActionStage.Finished, new[] { new ResizingItem(dragged, new SizeF(dragged.Width, dragged.Height)) }));
            }
            dragged = null;
            resizing = false;
            base.OnMouseUp(e);
            Invalidate();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class DiagramGenerateItemEventArgs : EventArgs
    {
        public DiagramGenerateItemEventArgs(object dataObject) { DataObject = dataObject; }
        public object DataObject { get; }
        public DiagramItem? Item { get; set; }
    }

    public class DiagramGenerateConnectorEventArgs : EventArgs
    {
        public DiagramGenerateConnectorEventArgs(object dataObject) { DataObject = dataObject; }
        public object DataObject { get; }
        public DiagramConnector? Connector { get; set; }
    }

    public class DiagramItemsGeneratedEventArgs : EventArgs { }

    /// <summary>Rebuilds its diagram from DataSource, ItemsPath and ConnectorsSource on Refresh.</summary>
    public class DiagramDataBindingController : Component, ISupportInitialize
    {
        public DiagramDataBindingController() { }
        public DiagramDataBindingController(IContainer container) { container.Add(this); }
        public DiagramControl? Diagram { get; set; }
        /// <summary>
        /// TemplateDiagram is never read in this stub. Refresh takes items only from the
        /// GenerateItem handler or falls back to a plain DiagramShape, while DevExpress can build
        /// items from the templates held in this diagram.
        /// </summary>
        public DiagramControl TemplateDiagram { get; } = new();
        public object? DataSource { get; set; }
        public object? ConnectorsSource { get; set; }
        public string ItemsPath { get; set; } = "";
        public string ConnectorFromMember { get; set; } = "";
        public string ConnectorToMember { get; set; } = "";
        public IKeySelector? KeySelector { get; set; }
        public event EventHandler<DiagramGenerateItemEventArgs>? GenerateItem;
        public event EventHandler<DiagramGenerateConnectorEventArgs>? GenerateConnector;
        public event EventHandler<DiagramItemsGeneratedEventArgs>? ItemsGenerated;

        static object? Member(object? obj, string name) => obj?.GetType().GetProperty(name)?.GetValue(obj);

        static void ApplyBindings(DiagramItem item)
        {
            foreach (var binding in item.Bindings) binding.Apply(item);
            foreach (var child in item.Items) ApplyBindings(child);
        }

        public void Refresh()
        {
            if (Diagram == null) return;
            var byKey = new Dictionary<object, DiagramItem>();
            DiagramItem Generate(object obj, DiagramItem? parent)
            {
                var args = new DiagramGenerateItemEventArgs(obj);
                GenerateItem?.Invoke(this, args);
                var item = args.Item ?? new DiagramShape();
                item.DataContext = obj;
                parent?.Items.Add(item);
                ApplyBindings(item);
                byKey[KeySelector?.GetKey(obj) ?? obj] = item;
                return item;
            }

            Diagram.Items.Clear();
            Diagram.SelectedItems.Clear();
            foreach (var obj in (DataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>())
            {
                var item = Generate(obj, null);
                Diagram.Items.Add(item);
                foreach (var child in (Member(obj, ItemsPath) as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                {
                    Generate(child, item);
                }
            }
            foreach (var obj in (ConnectorsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>())
            {
                var args = new DiagramGenerateConnectorEventArgs(obj);
                GenerateConnector?.Invoke(this, args);
                var connector = args.Connector ?? new DiagramConnector();
                var from = Member(obj, ConnectorFromMember);
                var to = Member(obj, ConnectorToMember);
                connector.BeginItem = from == null ? null : byKey.TryGetValue(KeySelector?.GetKey(from) ?? from, out var b) ? b : null;
                connector.EndItem = to == null ? null : byKey.TryGetValue(KeySelector?.GetKey(to) ?? to, out var en) ? en : null;
                connector.DataContext = obj;
                ApplyBindings(connector);
                Diagram.Items.Add(connector);
            }
            ItemsGenerated?.Invoke(this, new DiagramItemsGeneratedEventArgs());
            Diagram.Invalidate();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraDiagram.Docking
{
    /// <summary>A floating panel showing the whole diagram scaled down.</summary>
    public class PanAndZoomDockPanel : XtraBars.Docking.DockPanel
    {
        public PanAndZoomDockPanel()
        {
                        BackColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }
        public bool CanUpdateView { get; set; }
        DiagramControl? diagram;

        /// <summary>The panel stands in the diagram's lower right corner.</summary>
        public DiagramControl? Diagram
        {
            get => diagram;
            set
            {
                diagram = value;
                if (value == null) return;
                // The panel becomes a child control of the diagram itself, not a panel hosted by a
                // dock manager as in DevExpress, and its size comes from FloatSize, or 300 by 200
                // when that is empty.
                Parent = value;
                Size = FloatSize.IsEmpty ? new Size(300, 200) : FloatSize;
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Parent != null) Location = new Point(Parent.Width - Width - 4, Parent.Height - Height - 4);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Diagram == null || Diagram.AutoScrollMinSize.Width == 0) return;
            float scale = Math.Min(1f, Math.Min((float)Width / Diagram.AutoScrollMinSize.Width, (float)Height / Diagram.AutoScrollMinSize.Height));
            e.Graphics.ScaleTransform(scale, scale);
            Diagram.DrawTo(e.Graphics);
        }
    }
}
