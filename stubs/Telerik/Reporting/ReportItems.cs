// Stand-in for the reporting library's report items (not served by any registry): text boxes,
// pictures, panels, shapes and barcodes placed in sections, with their styles, bindings and
// conditional formatting. Processing lays them out and renders them.
using System;
using System.Collections.Generic;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    [Flags]
    public enum AnchoringStyles { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }

    public enum DockingStyle { None, Fill, Top, Bottom, Left, Right }

    public enum PageBreak { None, Before, After, BeforeAndAfter }

    public enum FilterOperator { Equal, NotEqual, GreaterThan, LessThan, Like }

    public class Filter
    {
        public Filter(string expression, FilterOperator op, string value)
        {
            Expression = expression;
            Operator = op;
            Value = value;
        }

        public string Expression { get; }
        public FilterOperator Operator { get; }
        public string Value { get; }
    }

    /// <summary>Sets the named property of the item ("Style.Font.Name", "DataSource") from an expression.</summary>
    public class Binding
    {
        public Binding(string propertyPath, string expression)
        {
            PropertyPath = propertyPath;
            Expression = expression;
        }

        public string PropertyPath { get; }
        public string Expression { get; }
    }

    public class ItemCollection : List<ReportItemBase>
    {
        private readonly ReportItemBase _owner;

        public ItemCollection(ReportItemBase owner)
        {
            _owner = owner;
        }

        public new void Add(ReportItemBase item)
        {
            item.Parent = _owner;
            base.Add(item);
        }

        public new void AddRange(IEnumerable<ReportItemBase> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }

    public abstract class ReportItemBase
    {
        protected ReportItemBase()
        {
            Items = new ItemCollection(this);
        }

        public string Name { get; set; }
        public ItemCollection Items { get; }
        public ReportItemBase Parent { get; internal set; }
        public Style Style { get; } = new Style();
        public bool Visible { get; set; } = true;
        public List<Binding> Bindings { get; } = new List<Binding>();
        public List<FormattingRule> ConditionalFormatting { get; } = new List<FormattingRule>();
        public bool KeepTogether { get; set; } = true;
    }

    public abstract class ReportItem : ReportItemBase
    {
        public PointU Location { get; set; }
        public SizeU Size { get; set; }
        public string StyleName { get; set; }
        public string BookmarkId { get; set; }
        public AnchoringStyles Anchoring { get; set; }
        public DockingStyle Docking { get; set; }
    }

    public class TextBox : ReportItem
    {
        public string Value { get; set; } = string.Empty;
        public bool CanGrow { get; set; }
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; } = true;
        public double Angle { get; set; }
        public string Format { get; set; }
    }

    public class PictureBox : ReportItem
    {
        /// <summary>An image (System.Drawing.Image), its bytes, a file path or an expression.</summary>
        public object Value { get; set; }
        public string MimeType { get; set; }
        public Drawing.ImageSizeMode Sizing { get; set; }
    }

    public class Panel : ReportItem
    {
    }

    public class Shape : ReportItem
    {
        public Drawing.Shapes.ShapeBase ShapeType { get; set; }
        public double Angle { get; set; }
        public bool Stretch { get; set; }
    }

    public class Barcode : ReportItem
    {
        public string Value { get; set; } = string.Empty;
        public Barcodes.Encoder Encoder { get; set; } = new Barcodes.QRCodeEncoder();
        public Unit Module { get; set; } = Unit.Point(1);
        public bool Stretch { get; set; } = true;
    }
}
