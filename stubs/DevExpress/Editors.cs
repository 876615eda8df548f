// Stand-in for DevExpress.XtraEditors (no registry here serves DevExpress): editors built on the
// Windows Forms controls, with the members the program sets.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Every editor derives from the Windows Forms control it resembles and passes only a few
    /// settings on to it. StyleController, MenuManager, PaintStyle, AutoSizeMode and similar values
    /// are only stored and change nothing, unlike DevExpress, where they take effect.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftCenter }
    public enum DropDownArrowStyle { Default, Show, Hide }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum FormatCondition { None, Equal, Greater, GreaterOrEqual, Less, LessOrEqual }

    public class XtraUserControl : UserControl { }

    public class FormatConditionRuleValue
    {
        public AppearanceObject Appearance { get; } = new();
        public FormatCondition Condition { get; set; }
        public object? Value1 { get; set; }

        /// <summary>True when the value meets the condition against Value1.</summary>
        public bool Matches(object? value)
        {
            if (value == null || value == DBNull.Value || Value1 == null) return false;
            int cmp = Convert.ToDecimal(value).CompareTo(Convert.ToDecimal(Value1));
            return Condition switch
            {
                FormatCondition.Equal => cmp == 0,
                FormatCondition.Greater => cmp > 0,
                FormatCondition.GreaterOrEqual => cmp >= 0,
                FormatCondition.Less => cmp < 0,
                FormatCondition.LessOrEqual => cmp <= 0,
                _ => false
            };
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public ImageOptions ImageOptions { get; } = new();
        public PaintStyles PaintStyle { get; set; }
        public object? StyleController { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public AppearanceObject Appearance { get; } = new();
    }

    /// <summary>A click raises Click and then shows DropDownControl under the button.</summary>
    public class DropDownButton : SimpleButton
    {
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public XtraBars.PopupControlContainer? DropDownControl { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Any click on the button opens the popup here, right after Click. In DevExpress,
            // unless ActAsDropDown is set, a click on the main part raises Click only and the
            // popup opens from the arrow.
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)), FindForm());
        }
    }

    public class CheckButton : SimpleButton
    {
        bool isChecked;
        public event EventHandler? CheckedChanged;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; BackColor = value ? SystemColors.ControlDark : SystemColors.Control; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }
        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new();
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public object? StyleController { get; set; }

        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            TextAlign = Appearance.TextOptions.HAlignment switch
            {
                HorzAlignment.Center => ContentAlignment.MiddleCenter,
                HorzAlignment.Far => ContentAlignment.MiddleRight,
                _ => ContentAlignment.MiddleLeft
            };
        }
    }

    public class EditProperties : ISupportInitialize
    {
        internal Action? Apply;
        bool readOnly;
        public AppearanceObject Appearance { get; } = new();
        public bool ReadOnly { get => readOnly; set { readOnly = value; Apply?.Invoke(); } }
        public Padding Padding { get; set; }
        public string Caption { get => caption; set { caption = value; Apply?.Invoke(); } }
        string caption = "";
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Apply?.Invoke();
    }

    /// <summary>A one-line text box; EditValueChanged follows every change of its text.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties.Apply = () => { ReadOnly = Properties.ReadOnly; Properties.Appearance.ApplyTo(this); };
        }
        public EditProperties Properties { get; } = new();
        public object? MenuManager { get; set; }
        public object? StyleController { get; set; }
        public event EventHandler? EditValueChanged;
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Apply = () => Text = Properties.Caption;
        }
        public EditProperties Properties { get; } = new();
        public object? MenuManager { get; set; }
        public object? StyleController { get; set; }
        public event EventHandler? EditValueChanged;
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A list whose items show as the text of their HtmlTemplate.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
        }
        public Utils.Html.HtmlTemplateCollection HtmlTemplates { get; } = new();
        public new BorderStyles BorderStyle { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                var item = Items[e.Index];
                // Only the first template counts, and it is shown as one line of plain text with
                // its markup and Styles dropped. DevExpress lays the template out as HTML with its
                // CSS.
                var text = HtmlTemplates.Count > 0 ? HtmlTemplates[0].Render(item) : GetItemText(item);
                TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Two panels side by side; the fixed one keeps SplitterPosition as its width.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        SplitPanelVisibility panelVisibility;
        public SplitContainerControl()
        {
            Panel1.Dock = DockStyle.Fill;
            Controls.Add(Panel1);
            Controls.Add(Panel2);
            ApplyLayout();
        }
        public SplitGroupPanel Panel1 { get; } = new();
        public SplitGroupPanel Panel2 { get; } = new();
        public SplitFixedPanel FixedPanel { get; set; }
        public int SplitterPosition { get => splitterPosition; set { splitterPosition = value; ApplyLayout(); } }
        int splitterPosition = 100;
        public SplitPanelVisibility PanelVisibility { get => panelVisibility; set { panelVisibility = value; ApplyLayout(); } }

        void ApplyLayout()
        {
            Panel2.Dock = PanelVisibility == SplitPanelVisibility.Panel2 ? DockStyle.Fill : DockStyle.Right;
            // Panel2 takes SplitterPosition as its width whatever FixedPanel is, and there is no
            // splitter to drag. In DevExpress the position sizes the fixed panel and the user can
            // move the splitter.
            Panel2.Width = SplitterPosition;
            Panel1.Visible = PanelVisibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = PanelVisibility != SplitPanelVisibility.Panel1;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum PaintStyles { Default, Light }
    public enum ButtonPredefines { Glyph, Ellipsis }
    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButtonImageOptions : ImageOptions { }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object? tag, object? superTip, ToolTipAnchor toolTipAnchor)
        {
            // Only the kind, visibility and image options are kept. Caption, width, enabled state,
            // shortcut, tooltip and appearances are dropped, though DevExpress keeps them on the
            // button.
            Kind = kind;
            Visible = visible;
            ImageOptions = imageOptions;
        }
        public ButtonPredefines Kind { get; }
        public bool Visible { get; }
        public EditorButtonImageOptions ImageOptions { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>An editor whose glyph buttons a grid cell draws.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new();
        public TextEditStyles TextEditStyle { get; set; }
    }
}
