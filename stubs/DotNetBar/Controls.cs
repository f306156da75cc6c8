// Stand-in for DevComponents.DotNetBar (commercial UI library): the simple controls. Each derives from the WinForms
// control it looks like (ButtonX: Button, LabelX: Label, PanelEx: Panel, GroupPanel: Panel, ComboBoxEx: ComboBox,
// TextBoxX: TextBox, CheckBoxX: CheckBox, DataGridViewX: DataGridView), so text, values, binding and events behave
// as in WinForms; the DotNetBar style properties are plain settable values. Written from the callers only.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        private eButtonTextAlignment _textAlignment;
        public ButtonX() { UseVisualStyleBackColor = true; }

        /// <summary>
        /// ColorTable, Style, RenderMode and the other DotNetBar settings are stored only. The
        /// button paints as a standard WinForms Button rather than in a DotNetBar color scheme.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public ePopupSide PopupSide { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonTextAlignment TextAlignment
        {
            get => _textAlignment;
            set
            {
                _textAlignment = value;
                TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft
                    : value == eButtonTextAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            }
        }
    }

    public class LabelX : System.Windows.Forms.Label
    {
        private StringAlignment _h = StringAlignment.Near, _v = StringAlignment.Center;
        private eBorderType _borderType;

        public LabelX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public eBorderType BorderType
        {
            get => _borderType;
            set { _borderType = value; BorderStyle = value == eBorderType.None ? BorderStyle.None : BorderStyle.FixedSingle; }
        }
        public eImagePosition ImagePosition { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// TextOrientation is stored only, so the text is always drawn horizontally.
        /// </summary>
        public eOrientation TextOrientation { get; set; }
        public StringAlignment TextAlignment { get => _h; set { _h = value; Align(); } }
        public StringAlignment TextLineAlignment { get => _v; set { _v = value; Align(); } }

        private void Align()
        {
            int col = (int)_h, row = (int)_v; // Near/Center/Far = 0/1/2
            TextAlign = (ContentAlignment)(1 << (col + 4 * row));
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            StylePainter.Paint(e.Graphics, ClientRectangle, BackgroundStyle);
        }
    }

    /// <summary>A panel painted from its ItemStyle (gradient, border) that also draws its Text.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Style.Alignment = StringAlignment.Center;
            Style.LineAlignment = StringAlignment.Center;
        }

        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public DialogResult DialogResult { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public ItemStyle StyleMouseOver { get; } = new ItemStyle();

        [System.ComponentModel.Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            StylePainter.Paint(e.Graphics, ClientRectangle, Style);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            Color fc = StylePainter.Resolve(Style.ForeColor);
            StringAlignment h = Style.Alignment;
            if (RightToLeft == RightToLeft.Yes && h != StringAlignment.Center)
                h = h == StringAlignment.Near ? StringAlignment.Far : StringAlignment.Near;
            var r = ClientRectangle; r.Inflate(-3, -1);
            using (var b = new SolidBrush(fc.IsEmpty ? ForeColor : fc))
            using (var f = StylePainter.Format(h, Style.LineAlignment, Style.TextTrimming))
                e.Graphics.DrawString(Text, Font, b, r, f);
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A panel painted from its ElementStyle (gradient, border).</summary>
    public class GroupPanel : Panel
    {
        /// <summary>
        /// The GroupPanel stub never paints its Text, whereas DotNetBar's GroupPanel shows a
        /// caption.
        /// </summary>
        public GroupPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Color CanvasColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ePanelColorTable ColorTable { get; set; }
        public DialogResult DialogResult { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public eTitleImagePosition TitleImagePosition { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            StylePainter.Paint(e.Graphics, ClientRectangle, Style);
        }
    }

    /// <summary>A ComboBox that draws its own items when the designer sets an owner-draw mode.</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// The watermark settings are stored only. No hint text is drawn when nothing is selected.
        /// </summary>
        public eWatermarkBehavior WatermarkBehavior { get; set; }
        public string WatermarkText { get; set; } = "";

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                bool sel = (e.State & DrawItemState.Selected) != 0;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds,
                    sel ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>
        /// WatermarkText is stored only. An empty box shows nothing, whereas DotNetBar's TextBoxX
        /// shows this hint until text is entered.
        /// </summary>
        public string WatermarkText { get; set; } = "";
    }

    public class CheckBoxX : CheckBox
    {
        public CheckBoxX() { BackColor = Color.Transparent; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eCheckBoxPosition CheckBoxPosition { get; set; }
        /// <summary>
        /// CheckBoxStyle is stored only, so a plain check box is drawn even when a radio-button
        /// style is chosen.
        /// </summary>
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public eRenderMode RenderMode { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>Plain DataGridView (already ISupportInitialize).</summary>
    public class DataGridViewX : DataGridView
    {
    }
}
