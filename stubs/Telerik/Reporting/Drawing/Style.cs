// Stand-in for the reporting library's styles (not served by any registry): the style of an item,
// the report's style sheet (rules picked by style name) and conditional formatting rules.
// A value left unset falls back to the rule, then to the parent item, when Processing lays out.
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.Reporting.Drawing
{
    public enum HorizontalAlign { Left, Center, Right, Justify }
    public enum VerticalAlign { Top, Middle, Bottom }
    public enum BorderType { None, Solid, Dashed, Dotted, Double }
    public enum LineStyle { Solid, Dashed, Dotted }
    public enum ImageSizeMode { AutoSize, Stretch, Center, Normal, ScaleProportional }

    /// <summary>A value for each side of a box, the default standing for the sides not set.</summary>
    public class SideValues<T> where T : struct
    {
        private T? _top, _bottom, _left, _right;

        public T? DefaultValue { get; private set; }
        public T Default { get => DefaultValue.GetValueOrDefault(); set => DefaultValue = value; }
        public T Top { get => _top ?? Default; set => _top = value; }
        public T Bottom { get => _bottom ?? Default; set => _bottom = value; }
        public T Left { get => _left ?? Default; set => _left = value; }
        public T Right { get => _right ?? Default; set => _right = value; }
        public bool IsSet => DefaultValue.HasValue || _top.HasValue || _bottom.HasValue || _left.HasValue || _right.HasValue;
    }

    public class Font
    {
        public string Name { get; set; }
        public Unit? SizeValue { get; private set; }
        public Unit Size { get => SizeValue ?? Unit.Point(10); set => SizeValue = value; }
        public bool? BoldValue { get; private set; }
        public bool Bold { get => BoldValue ?? false; set => BoldValue = value; }
        public bool? ItalicValue { get; private set; }
        public bool Italic { get => ItalicValue ?? false; set => ItalicValue = value; }
        public bool Strikeout { get; set; }
        public bool Underline { get; set; }
    }

    public class Style
    {
        public Font Font { get; } = new Font();
        public Color? ColorValue { get; private set; }
        public Color Color { get => ColorValue ?? Color.Black; set => ColorValue = value; }
        public Color? BackgroundColorValue { get; private set; }
        public Color BackgroundColor { get => BackgroundColorValue ?? Color.Transparent; set => BackgroundColorValue = value; }
        public bool? VisibleValue { get; private set; }
        public bool Visible { get => VisibleValue ?? true; set => VisibleValue = value; }
        public HorizontalAlign? TextAlignValue { get; private set; }
        public HorizontalAlign TextAlign { get => TextAlignValue ?? HorizontalAlign.Left; set => TextAlignValue = value; }
        public VerticalAlign? VerticalAlignValue { get; private set; }
        public VerticalAlign VerticalAlign { get => VerticalAlignValue ?? VerticalAlign.Top; set => VerticalAlignValue = value; }
        public SideValues<Color> BorderColor { get; } = new SideValues<Color>();
        public SideValues<BorderType> BorderStyle { get; } = new SideValues<BorderType>();
        public SideValues<Unit> BorderWidth { get; } = new SideValues<Unit>();
        public SideValues<Unit> Padding { get; } = new SideValues<Unit>();
        public Color? LineColorValue { get; private set; }
        public Color LineColor { get => LineColorValue ?? Color.Black; set => LineColorValue = value; }
        public Unit LineWidth { get; set; } = Unit.Point(1);
        public LineStyle LineStyle { get; set; }
    }

    public interface ISelector
    {
        bool Matches(ReportItemBase item);
    }

    public class StyleSelector : ISelector
    {
        public StyleSelector(string styleName)
        {
            StyleName = styleName;
        }

        public string StyleName { get; }

        public bool Matches(ReportItemBase item) => item is ReportItem reportItem && reportItem.StyleName == StyleName;
    }

    public class StyleRule
    {
        public List<ISelector> Selectors { get; } = new List<ISelector>();
        public Style Style { get; } = new Style();
    }

    /// <summary>Its style applies to the item when all its filters hold for the item's data.</summary>
    public class FormattingRule
    {
        public List<Filter> Filters { get; } = new List<Filter>();
        public Style Style { get; } = new Style();
        public bool StopIfTrue { get; set; }
    }
}
