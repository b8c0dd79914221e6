// Stand-in for the reporting library's style resolution (not served by any registry): the style an
// item is drawn with, from its parent's font and colour, the style sheet rules of its style name,
// its own style, its style bindings and the conditional formatting rules whose filters hold.
using System.Drawing;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting.Processing
{
    internal class ResolvedStyle
    {
        public string FontName = "Arial";
        public double FontSize = 10;
        public bool Bold;
        public bool Italic;
        public bool Underline;
        public Color Color = Color.Black;
        public Color Background = Color.Transparent;
        public bool Visible = true;
        public HorizontalAlign TextAlign = HorizontalAlign.Left;
        public VerticalAlign VerticalAlign = VerticalAlign.Top;
        public Color[] BorderColor = { Color.Black, Color.Black, Color.Black, Color.Black };
        public BorderType[] BorderType = new BorderType[4];
        public double[] BorderWidth = { 1, 1, 1, 1 };
        public double[] Padding = new double[4];
        public Color LineColor = Color.Black;
        public double LineWidth = 1;

        /// <summary>The part a child item takes over: font, colour and alignment.</summary>
        public ResolvedStyle Inherited()
        {
            return new ResolvedStyle
            {
                FontName = FontName, FontSize = FontSize, Bold = Bold, Italic = Italic, Underline = Underline,
                Color = Color, TextAlign = TextAlign, VerticalAlign = VerticalAlign
            };
        }

        public void Apply(Style style)
        {
            if (style.Font.Name != null) FontName = style.Font.Name;
            if (style.Font.SizeValue.HasValue) FontSize = style.Font.Size.ToPoints();
            if (style.Font.BoldValue.HasValue) Bold = style.Font.Bold;
            if (style.Font.ItalicValue.HasValue) Italic = style.Font.Italic;
            Underline |= style.Font.Underline;
            if (style.ColorValue.HasValue) Color = style.Color;
            if (style.BackgroundColorValue.HasValue) Background = style.BackgroundColor;
            if (style.VisibleValue.HasValue) Visible = style.Visible;
            if (style.TextAlignValue.HasValue) TextAlign = style.TextAlign;
            if (style.VerticalAlignValue.HasValue) VerticalAlign = style.VerticalAlign;
            if (style.LineColorValue.HasValue) LineColor = style.LineColor;
            LineWidth = style.LineWidth.ToPoints();
            if (style.BorderColor.IsSet) BorderColor = new[] { style.BorderColor.Top, style.BorderColor.Right, style.BorderColor.Bottom, style.BorderColor.Left };
            if (style.BorderStyle.IsSet) BorderType = new[] { style.BorderStyle.Top, style.BorderStyle.Right, style.BorderStyle.Bottom, style.BorderStyle.Left };
            if (style.BorderWidth.IsSet) BorderWidth = new[] { style.BorderWidth.Top.ToPoints(), style.BorderWidth.Right.ToPoints(), style.BorderWidth.Bottom.ToPoints(), style.BorderWidth.Left.ToPoints() };
            if (style.Padding.IsSet) Padding = new[] { style.Padding.Top.ToPoints(), style.Padding.Right.ToPoints(), style.Padding.Bottom.ToPoints(), style.Padding.Left.ToPoints() };
        }
    }
}
