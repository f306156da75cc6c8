// Stand-in for DevComponents.DotNetBar (commercial UI library): style objects (ElementStyle, ItemStyle and its
// colour objects) as plain settable values, created non-null so designers can set sub-properties, plus the
// small painter the stand-in panels use to draw them. Written from the callers only.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
    /// <summary>Background/border/text style of LabelX, CheckBoxX, DateTimeInput, GroupPanel and the calendar.</summary>
    public class ElementStyle
    {
        public Color BackColor { get; set; } = Color.Empty;
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eGradientType BackColorGradientType { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderColor2SchemePart { get; set; }
        public eColorSchemePart BorderColorLightSchemePart { get; set; }
        public eColorSchemePart BorderColorLight2SchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public eColorSchemePart BorderLeftColorSchemePart { get; set; }
        public eColorSchemePart BorderRightColorSchemePart { get; set; }
        public string Class { get; set; } = "";
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public eCornerType CornerTypeBottomLeft { get; set; }
        public eCornerType CornerTypeBottomRight { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart TextShadowColorSchemePart { get; set; }
        public eStyleTextTrimming TextTrimming { get; set; }
    }

    /// <summary>A style colour: an explicit Color and/or a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style of PanelEx and TabControlPanel.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBorderType Border { get; set; }
        public DashStyle BorderDashStyle { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public eCornerType CornerType { get; set; }
        public int GradientAngle { get; set; }
        public StringTrimming TextTrimming { get; set; }
    }

    /// <summary>Scheme colours (a light blue theme) and the painting the stand-in panels share.</summary>
    internal static class StylePainter
    {
        internal static Color Scheme(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.BarBackground:
                case eColorSchemePart.PanelBackground: return Color.FromArgb(227, 239, 255);
                case eColorSchemePart.BarBackground2:
                case eColorSchemePart.PanelBackground2: return Color.FromArgb(175, 210, 255);
                case eColorSchemePart.BarDockedBorder:
                case eColorSchemePart.PanelBorder: return Color.FromArgb(101, 147, 207);
                case eColorSchemePart.PanelText: return Color.FromArgb(21, 66, 139);
                default: return Color.Empty;
            }
        }

        /// <summary>An explicitly set colour wins; otherwise the scheme part; otherwise Empty.</summary>
        internal static Color Resolve(ColorEx c) => !c.Color.IsEmpty ? c.Color : Scheme(c.ColorSchemePart);

        internal static void FillGradient(Graphics g, Rectangle r, Color c1, Color c2, int angle)
        {
            if (r.Width <= 0 || r.Height <= 0 || c1.IsEmpty) return;
            if (c2.IsEmpty || c2 == c1) { using (var b = new SolidBrush(c1)) g.FillRectangle(b, r); return; }
            using (var b = new LinearGradientBrush(r, c1, c2, angle)) g.FillRectangle(b, r);
        }

        internal static void DrawSides(Graphics g, Rectangle r, Color c, eBorderSide sides, DashStyle dash = DashStyle.Solid)
        {
            if (c.IsEmpty || r.Width <= 0 || r.Height <= 0) return;
            using (var p = new Pen(c) { DashStyle = dash })
            {
                int x2 = r.Right - 1, y2 = r.Bottom - 1;
                if ((sides & eBorderSide.Top) != 0) g.DrawLine(p, r.X, r.Y, x2, r.Y);
                if ((sides & eBorderSide.Bottom) != 0) g.DrawLine(p, r.X, y2, x2, y2);
                if ((sides & eBorderSide.Left) != 0) g.DrawLine(p, r.X, r.Y, r.X, y2);
                if ((sides & eBorderSide.Right) != 0) g.DrawLine(p, x2, r.Y, x2, y2);
            }
        }

        internal static void Paint(Graphics g, Rectangle r, ItemStyle s)
        {
            FillGradient(g, r, Resolve(s.BackColor1), Resolve(s.BackColor2), s.GradientAngle);
            // Every border type other than None becomes one plain line on each chosen side, and
            // corner types are ignored, whereas DotNetBar also draws the double, sunken, raised,
            // etched and rounded borders.
            if (s.Border != eBorderType.None)
                DrawSides(g, r, Resolve(s.BorderColor), s.BorderSide, s.BorderDashStyle == DashStyle.Custom ? DashStyle.Solid : s.BorderDashStyle);
        }

        /// <summary>
        /// Only BackColor, the two back colour parts, the gradient angle and the sides that have a
        /// border are used here. Border widths, per-side border colours, corners and text settings
        /// are stored but not painted, and a missing border colour part falls back to the panel
        /// border colour.
        /// </summary>
        internal static void Paint(Graphics g, Rectangle r, ElementStyle s)
        {
            Color c1 = !s.BackColor.IsEmpty ? s.BackColor : Scheme(s.BackColorSchemePart);
            FillGradient(g, r, c1, Scheme(s.BackColor2SchemePart), s.BackColorGradientAngle);
            eBorderSide sides = eBorderSide.None;
            if (s.BorderTop != eStyleBorderType.None) sides |= eBorderSide.Top;
            if (s.BorderBottom != eStyleBorderType.None) sides |= eBorderSide.Bottom;
            if (s.BorderLeft != eStyleBorderType.None) sides |= eBorderSide.Left;
            if (s.BorderRight != eStyleBorderType.None) sides |= eBorderSide.Right;
            if (sides != eBorderSide.None)
            {
                Color bc = Scheme(s.BorderColorSchemePart);
                DrawSides(g, r, bc.IsEmpty ? Scheme(eColorSchemePart.PanelBorder) : bc, sides);
            }
        }

        internal static StringFormat Format(StringAlignment h, StringAlignment v, StringTrimming t)
            => new StringFormat { Alignment = h, LineAlignment = v, Trimming = t, HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show };
    }
}
