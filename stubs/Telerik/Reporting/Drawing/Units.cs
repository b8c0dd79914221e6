// Stand-in for the reporting library's measures (not served by any registry): lengths with a unit,
// points, sizes and margins, each convertible to PDF points for the layout in Processing.
using System;

namespace Telerik.Reporting.Drawing
{
    public enum UnitType { Pixel, Point, Pica, Inch, Mm, Cm }

    public struct Unit
    {
        public Unit(double value, UnitType type)
        {
            Value = value;
            Type = type;
        }

        public double Value { get; }
        public UnitType Type { get; }

        public static Unit Cm(double value) => new Unit(value, UnitType.Cm);
        public static Unit Mm(double value) => new Unit(value, UnitType.Mm);
        public static Unit Inch(double value) => new Unit(value, UnitType.Inch);
        public static Unit Pica(double value) => new Unit(value, UnitType.Pica);
        public static Unit Point(double value) => new Unit(value, UnitType.Point);
        public static Unit Pixel(double value) => new Unit(value, UnitType.Pixel);

        /// <summary>The length in points (1/72 inch); pixels count at 96 per inch.</summary>
        public double ToPoints()
        {
            switch (Type)
            {
                case UnitType.Cm: return Value * 72 / 2.54;
                case UnitType.Mm: return Value * 72 / 25.4;
                case UnitType.Inch: return Value * 72;
                case UnitType.Pica: return Value * 12;
                case UnitType.Pixel: return Value * 0.75;
                default: return Value;
            }
        }


        public static Unit operator +(Unit a, Unit b) => new Unit(a.Value + Convert(b, a.Type), a.Type);
        public static Unit operator -(Unit a, Unit b) => new Unit(a.Value - Convert(b, a.Type), a.Type);

        private static double Convert(Unit unit, UnitType type) => unit.ToPoints() / new Unit(1, type).ToPoints();

        public override string ToString() => Value + Type.ToString().ToLowerInvariant();
    }

    public struct PointU
    {
        public PointU(Unit x, Unit y)
        {
            X = x;
            Y = y;
        }

        public Unit X { get; }
        public Unit Y { get; }
    }

    public struct SizeU
    {
        public SizeU(Unit width, Unit height)
        {
            Width = width;
            Height = height;
        }

        public Unit Width { get; }
        public Unit Height { get; }
    }

    public struct MarginsU
    {
        public MarginsU(Unit left, Unit right, Unit top, Unit bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public Unit Left { get; }
        public Unit Right { get; }
        public Unit Top { get; }
        public Unit Bottom { get; }
    }
}
