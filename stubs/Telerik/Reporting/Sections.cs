// Stand-in for the reporting library's report sections (not served by any registry): the bands
// that Processing stacks on each page (report header, page header and footer, group header and
// footer, detail repeated for each data item).
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public abstract class ReportSectionBase : ReportItemBase
    {
        public Unit Height { get; set; }
        public PageBreak PageBreak { get; set; }
        public bool PrintOnEveryPage { get; set; }
        public bool CanShrink { get; set; }
    }

    public class ReportHeaderSection : ReportSectionBase { }
    public class ReportFooterSection : ReportSectionBase { }
    public class PageHeaderSection : ReportSectionBase { }
    public class PageFooterSection : ReportSectionBase { }
    public class GroupHeaderSection : ReportSectionBase { }
    public class GroupFooterSection : ReportSectionBase { }
    public class DetailSection : ReportSectionBase { }

    public class Grouping
    {
        public Grouping(string expression)
        {
            Expression = expression;
        }

        public string Expression { get; }
    }

    public enum SortDirection { Asc, Desc }

    public class Sorting
    {
        public Sorting(string expression, SortDirection direction = SortDirection.Asc)
        {
            Expression = expression;
            Direction = direction;
        }

        public string Expression { get; }
        public SortDirection Direction { get; }
    }

    /// <summary>A report group: its header and footer wrap the detail rows of each group value.</summary>
    public class Group
    {
        public string Name { get; set; }
        public GroupHeaderSection GroupHeader { get; set; }
        public GroupFooterSection GroupFooter { get; set; }
        public System.Collections.Generic.List<Grouping> Groupings { get; } = new System.Collections.Generic.List<Grouping>();
        public System.Collections.Generic.List<Sorting> Sortings { get; } = new System.Collections.Generic.List<Sorting>();
    }
}
