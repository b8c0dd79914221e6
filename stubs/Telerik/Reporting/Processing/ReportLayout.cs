// Stand-in for the reporting library's layout engine (not served by any registry): binds the
// report's data source, repeats the detail section for each data item inside the report groups,
// expands tables and crosstabs over their data, breaks pages, and records what each page draws so
// that a canvas (PDF or printer) can render it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting.Processing
{
    internal interface ICanvas
    {
        void FillRectangle(Color color, RectangleF rect);
        void DrawLine(Color color, double width, BorderType type, PointF from, PointF to);
        void DrawString(string text, ResolvedStyle style, RectangleF rect, double angle);
        void DrawImage(byte[] image, RectangleF rect);
        /// <summary>A closed outline of Bezier runs, filled unless the fill is transparent.</summary>
        void DrawBeziers(Color color, double width, Color fill, IList<PointF[]> runs);
    }

    internal class LayoutPage
    {
        public LayoutPage(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }
        public float Height { get; }
        public List<Action<ICanvas>> Operations { get; } = new List<Action<ICanvas>>();
    }

    internal class ReportLayout
    {
        private readonly Report _report;
        private readonly DataContext _context;
        private readonly List<LayoutPage> _pages = new List<LayoutPage>();
        private float _pageWidth, _pageHeight, _left, _top, _bottom, _y;
        private LayoutPage Page;

        private ReportLayout(Report report, IDictionary<string, object> parameters)
        {
            _report = report;
            _context = new DataContext { Parameters = parameters, Culture = report.Culture ?? CultureInfo.CurrentCulture };
        }

        public static List<LayoutPage> Run(Report report, ReportSource source)
        {
            var parameters = report.ReportParameters.ToDictionary(p => p.Name, p => p.Value);
            foreach (var parameter in source.Parameters)
            {
                parameters[parameter.Key] = parameter.Value;
            }

            var layout = new ReportLayout(report, parameters);
            layout.Lay();
            return layout._pages;
        }

        private void Lay()
        {
            if (_report.DataSource == null)
            {
                _report.RaiseNeedDataSource();
            }

            var settings = _report.PageSettings;
            var size = PaperSize(settings);
            _pageWidth = settings.Landscape ? size.Height : size.Width;
            _pageHeight = settings.Landscape ? size.Width : size.Height;
            _left = (float)settings.Margins.Left.ToPoints();
            var pageHeader = Section<PageHeaderSection>();
            var pageFooter = Section<PageFooterSection>();
            _top = (float)settings.Margins.Top.ToPoints() + Height(pageHeader);
            _bottom = _pageHeight - (float)settings.Margins.Bottom.ToPoints() - Height(pageFooter);

            var items = DataItems(_report.DataSource, true);
            NewPage();
            var first = _context.With(items.FirstOrDefault(), 1);
            LaySection(Section<ReportHeaderSection>(), first);
            LayGroups(0, items);
            LaySection(Section<ReportFooterSection>(), _context.With(items.LastOrDefault(), items.Count));

            // The page header and footer come last, when the page count is known.
            for (var i = 0; i < _pages.Count; i++)
            {
                var pageContext = first.With(first.Item, 1);
                pageContext.PageNumber = i + 1;
                pageContext.PageCount = _pages.Count;
                Page = _pages[i];
                _y = (float)settings.Margins.Top.ToPoints();
                DrawSectionItems(pageHeader, pageContext);
                _y = _bottom;
                DrawSectionItems(pageFooter, pageContext);
            }
        }

        private static SizeF PaperSize(PageSettings settings)
        {
            if (settings.PaperKind == PaperKind.Custom)
            {
                return new SizeF((float)settings.PaperSize.Width.ToPoints(), (float)settings.PaperSize.Height.ToPoints());
            }
            switch (settings.PaperKind)
            {
                case PaperKind.Letter: return new SizeF(612, 792);
                case PaperKind.A3: return new SizeF(842, 1191);
                default: return new SizeF(595.3f, 841.9f);
            }
        }

        private T Section<T>() where T : ReportSectionBase => _report.Items.OfType<T>().FirstOrDefault();

        private static float Height(ReportSectionBase section) => section == null || !IsShown(section) ? 0 : (float)section.Height.ToPoints();

        private static bool IsShown(ReportItemBase item) => item.Visible && item.Style.Visible;

        private void NewPage()
        {
            Page = new LayoutPage(_pageWidth, _pageHeight);
            _pages.Add(Page);
            _y = _top;
        }

        private void LayGroups(int level, List<object> items)
        {
            if (level == _report.Groups.Count)
            {
                var detail = Section<DetailSection>();
                for (var i = 0; i < items.Count; i++)
                {
                    LaySection(detail, _context.With(items[i], i + 1));
                }
                return;
            }

            var group = _report.Groups[level];
            foreach (var members in GroupItems(items, group.Groupings, group.Sortings))
            {
                LaySection(group.GroupHeader, _context.With(members.FirstOrDefault(), 1));
                LayGroups(level + 1, members);
                LaySection(group.GroupFooter, _context.With(members.LastOrDefault(), members.Count));
            }
        }

        private void LaySection(ReportSectionBase section, DataContext context)
        {
            if (section == null || !IsShown(section))
            {
                return;
            }

            var height = (float)section.Height.ToPoints();
            if ((section.PageBreak == PageBreak.Before || section.PageBreak == PageBreak.BeforeAndAfter || _y + height > _bottom) && _y > _top)
            {
                NewPage();
            }

            var end = DrawSectionItems(section, context);
            _y = Math.Max(_y + height, end);
            if (section.PageBreak == PageBreak.After || section.PageBreak == PageBreak.BeforeAndAfter)
            {
                NewPage();
            }
        }

        private float DrawSectionItems(ReportSectionBase section, DataContext context)
        {
            if (section == null || !IsShown(section))
            {
                return _y;
            }

            context = context.Enter();
            var style = ResolveStyle(section, new ResolvedStyle(), context);
            var top = _y;
            var width = (float)(_report.Width.Value > 0 ? _report.Width.ToPoints() : _pageWidth - _left * 2);
            Fill(style, new RectangleF(_left, top, width, (float)section.Height.ToPoints()));
            var bottom = top;
            var sectionRect = new RectangleF(_left, top, width, (float)section.Height.ToPoints());
            foreach (var item in section.Items.OfType<ReportItem>())
            {
                var rect = Place(item, sectionRect);
                bottom = Math.Max(bottom, DrawItem(item, rect, context, style, true));
            }
            return bottom;
        }

        /// <summary>The item's box in its parent's box: docked to a side, filling it, or at its location.</summary>
        private static RectangleF Place(ReportItem item, RectangleF parent)
        {
            float width = (float)item.Size.Width.ToPoints(), height = (float)item.Size.Height.ToPoints();
            switch (item.Docking)
            {
                case DockingStyle.Fill: return parent;
                case DockingStyle.Top: return new RectangleF(parent.X, parent.Y, parent.Width, height);
                case DockingStyle.Bottom: return new RectangleF(parent.X, parent.Bottom - height, parent.Width, height);
                case DockingStyle.Left: return new RectangleF(parent.X, parent.Y, width, parent.Height);
                case DockingStyle.Right: return new RectangleF(parent.Right - width, parent.Y, width, parent.Height);
                default: return new RectangleF(parent.X + (float)item.Location.X.ToPoints(), parent.Y + (float)item.Location.Y.ToPoints(), width, height);
            }
        }

        private ResolvedStyle ResolveStyle(ReportItemBase item, ResolvedStyle parent, DataContext context)
        {
            var style = parent.Inherited();
            if (item is ReportItem reportItem && reportItem.StyleName != null)
            {
                foreach (var rule in _report.StyleSheet.Where(r => r.Selectors.Any(s => s.Matches(item))))
                {
                    style.Apply(rule.Style);
                }
            }
            style.Apply(item.Style);
            foreach (var binding in item.Bindings.Where(b => b.PropertyPath == "Style.Font.Name"))
            {
                style.FontName = ExpressionEvaluator.ToText(ExpressionEvaluator.Evaluate(binding.Expression, context), context.Culture);
            }
            foreach (var rule in item.ConditionalFormatting)
            {
                if (rule.Filters.All(f => HoldsOrFails(f, context)))
                {
                    style.Apply(rule.Style);
                    if (rule.StopIfTrue) break;
                }
            }
            return style;
        }

        /// <summary>A filter whose expression cannot be read for this item does not hold.</summary>
        private static bool HoldsOrFails(Filter filter, DataContext context)
        {
            try
            {
                return Holds(filter, context);
            }
            catch (Exception e) when (e is FormatException || e is MissingMemberException || e is NotSupportedException || e is InvalidCastException)
            {
                return false;
            }
        }

        private static bool Holds(Filter filter, DataContext context)
        {
            // A filter's expression is an expression with or without its leading '='.
            var expression = filter.Expression.TrimStart();
            var left = ExpressionEvaluator.Evaluate(expression.StartsWith("=", StringComparison.Ordinal) ? expression : "=" + expression, context);
            var right = ExpressionEvaluator.Evaluate(filter.Value, context);
            var leftText = ExpressionEvaluator.ToText(left, CultureInfo.InvariantCulture);
            var rightText = ExpressionEvaluator.ToText(right, CultureInfo.InvariantCulture);
            switch (filter.Operator)
            {
                case FilterOperator.Equal: return string.Equals(leftText, rightText, StringComparison.OrdinalIgnoreCase);
                case FilterOperator.NotEqual: return !string.Equals(leftText, rightText, StringComparison.OrdinalIgnoreCase);
                case FilterOperator.GreaterThan: return Compare(left, right) > 0;
                case FilterOperator.LessThan: return Compare(left, right) < 0;
                default: return leftText.IndexOf(rightText.Replace("%", string.Empty), StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        private static int Compare(object left, object right)
        {
            if (left == null || right == null) return left == null ? (right == null ? 0 : -1) : 1;
            if (double.TryParse(Convert.ToString(left, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var a)
                && double.TryParse(Convert.ToString(right, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var b))
            {
                return a.CompareTo(b);
            }
            return left is IComparable comparable && left.GetType() == right.GetType() ? comparable.CompareTo(right) : string.Compare(left.ToString(), right.ToString(), StringComparison.Ordinal);
        }

        private void Fill(ResolvedStyle style, RectangleF rect)
        {
            if (style.Background.A > 0)
            {
                var color = style.Background;
                Page.Operations.Add(c => c.FillRectangle(color, rect));
            }
        }

        private void Border(ResolvedStyle style, RectangleF rect)
        {
            var corners = new[] { new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) };
            for (var side = 0; side < 4; side++)
            {
                if (style.BorderType[side] == BorderType.None) continue;
                var color = style.BorderColor[side];
                var width = style.BorderWidth[side];
                var type = style.BorderType[side];
                var from = corners[side];
                var to = corners[(side + 1) % 4];
                Page.Operations.Add(c => c.DrawLine(color, width, type, from, to));
            }
        }

        /// <summary>Draws one item in the given box; returns the bottom it reached (tables grow).</summary>
        private float DrawItem(ReportItem item, RectangleF rect, DataContext context, ResolvedStyle parentStyle, bool mayBreak)
        {
            context = context.Enter();
            var style = ResolveStyle(item, parentStyle, context);
            if (!item.Visible || !style.Visible)
            {
                return rect.Top;
            }

            if (!(item is Shape))
            {
                Fill(style, rect);
            }
            var inner = RectangleF.FromLTRB(rect.Left + (float)style.Padding[3], rect.Top + (float)style.Padding[0], rect.Right - (float)style.Padding[1], rect.Bottom - (float)style.Padding[2]);
            var bottom = rect.Bottom;
            switch (item)
            {
                case TextBox textBox:
                    var text = Text(textBox, context);
                    var textStyle = style;
                    var angle = textBox.Angle;
                    Page.Operations.Add(c => c.DrawString(text, textStyle, inner, angle));
                    break;
                case PictureBox pictureBox:
                    var image = ImageBytes(pictureBox.Value is string expression ? ExpressionEvaluator.Evaluate(expression, context) : pictureBox.Value);
                    if (image != null)
                    {
                        Page.Operations.Add(c => c.DrawImage(image, inner));
                    }
                    break;
                case Barcode barcode:
                    DrawBarcode(barcode, inner, context);
                    break;
                case Shape shape when shape.ShapeType != null:
                    var lineColor = style.LineColor;
                    var lineWidth = style.LineWidth;
                    var fill = style.Background;
                    var runs = shape.ShapeType.GetBeziers(inner).ToList();
                    Page.Operations.Add(c => c.DrawBeziers(lineColor, lineWidth, fill, runs));
                    break;
                case Table table:
                    bottom = Math.Max(bottom, DrawTable(table, rect, context, style, mayBreak));
                    break;
            }

            if (!(item is Table))
            {
                foreach (var child in item.Items.OfType<ReportItem>())
                {
                    bottom = Math.Max(bottom, DrawItem(child, Place(child, rect), context, style, false));
                }
            }
            Border(style, bottom > rect.Bottom && !(item is Table) ? RectangleF.FromLTRB(rect.Left, rect.Top, rect.Right, bottom) : rect);
            return bottom;
        }

        private static string Text(TextBox textBox, DataContext context)
        {
            try
            {
                var value = ExpressionEvaluator.Evaluate(textBox.Value, context);
                if (!string.IsNullOrEmpty(textBox.Format) && value != null)
                {
                    return string.Format(context.Culture, textBox.Format, value);
                }
                return ExpressionEvaluator.ToText(value, context.Culture);
            }
            catch (Exception e) when (e is FormatException || e is MissingMemberException || e is NotSupportedException || e is InvalidCastException)
            {
                // As the report designer shows it: the error in place of the value.
                return "#ERROR# " + e.Message;
            }
        }

        private static byte[] ImageBytes(object value)
        {
            switch (value)
            {
                case byte[] bytes:
                    return bytes;
                case string path when File.Exists(path):
                    return File.ReadAllBytes(path);
                case Image image:
                    using (var stream = new MemoryStream())
                    {
                        image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                        return stream.ToArray();
                    }
                default:
                    return null;
            }
        }

        private void DrawBarcode(Barcode barcode, RectangleF rect, DataContext context)
        {
            var value = ExpressionEvaluator.ToText(ExpressionEvaluator.Evaluate(barcode.Value, context), context.Culture);
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            var rows = barcode.Encoder.Encode(value);
            var count = rows.Count;
            var module = barcode.Stretch ? Math.Min(rect.Width, rect.Height) / count : Math.Min((float)barcode.Module.ToPoints(), Math.Min(rect.Width, rect.Height) / count);
            var left = rect.Left + (rect.Width - module * count) / 2;
            var top = rect.Top + (rect.Height - module * count) / 2;
            for (var row = 0; row < count; row++)
            {
                for (var column = 0; column < rows[row].Count; column++)
                {
                    if (!rows[row][column]) continue;
                    var cell = new RectangleF(left + column * module, top + row * module, module, module);
                    Page.Operations.Add(c => c.FillRectangle(Color.Black, cell));
                }
            }
        }

        /// <summary>The data items of a data source: an object data source's result, a list, or one object.</summary>
        private List<object> DataItems(object source, bool forReport)
        {
            if (source is ObjectDataSource objectDataSource)
            {
                var target = objectDataSource.DataSource;
                var type = target as Type ?? target?.GetType();
                if (target is Type && (objectDataSource.DataMember == null || type.GetMethod(objectDataSource.DataMember)?.IsStatic != true))
                {
                    target = Activator.CreateInstance(type);
                }
                if (objectDataSource.DataMember != null)
                {
                    var method = type.GetMethod(objectDataSource.DataMember, Type.EmptyTypes);
                    target = method != null ? method.Invoke(method.IsStatic ? null : target, null) : type.GetProperty(objectDataSource.DataMember).GetValue(target, null);
                }
                source = target;
            }

            if (source == null)
            {
                // A report without data still prints its detail once.
                return forReport ? new List<object> { null } : new List<object>();
            }
            if (source is IEnumerable enumerable && !(source is string))
            {
                return enumerable.Cast<object>().ToList();
            }
            return new List<object> { source };
        }

        private IEnumerable<List<object>> GroupItems(List<object> items, List<Grouping> groupings, List<Sorting> sortings)
        {
            IEnumerable<List<object>> groups;
            if (groupings.Count == 0)
            {
                groups = new[] { items };
            }
            else if (groupings.All(g => g.Expression == null))
            {
                groups = items.Select(i => new List<object> { i });
            }
            else
            {
                groups = items.GroupBy(i => string.Join("\u0001", groupings.Select(g => ExpressionEvaluator.ToText(ExpressionEvaluator.Evaluate(g.Expression, _context.With(i, 0)), CultureInfo.InvariantCulture))))
                    .Select(g => g.ToList());
            }

            var list = groups.ToList();
            foreach (var sorting in Enumerable.Reverse(sortings))
            {
                Func<List<object>, object> key = g => ExpressionEvaluator.Evaluate(sorting.Expression, _context.With(g.FirstOrDefault(), 0));
                var comparer = Comparer<object>.Create(Compare);
                list = (sorting.Direction == SortDirection.Asc ? list.OrderBy(key, comparer) : list.OrderByDescending(key, comparer)).ToList();
            }
            return list;
        }

        private class Member
        {
            public List<TableGroup> Chain;
            public int BodyIndex;
            public List<object> Items;
        }

        private List<Member> Members(List<TableGroup> groups, List<object> data)
        {
            var members = new List<Member>();
            for (var index = 0; index < groups.Count; index++)
            {
                var chain = new List<TableGroup> { groups[index] };
                while (chain[chain.Count - 1].ChildGroups.Count > 0)
                {
                    chain.Add(chain[chain.Count - 1].ChildGroups[0]);
                }
                var grouped = chain.FirstOrDefault(g => g.Groupings.Count > 0);
                var sets = grouped == null ? new[] { data } : GroupItems(data, grouped.Groupings, grouped.Sortings);
                members.AddRange(sets.Select(set => new Member { Chain = chain, BodyIndex = index, Items = set }));
            }
            return members;
        }

        private float DrawTable(Table table, RectangleF rect, DataContext context, ResolvedStyle style, bool mayBreak)
        {
            var binding = table.Bindings.FirstOrDefault(b => b.PropertyPath == "DataSource");
            var data = DataItems(binding != null ? ExpressionEvaluator.Evaluate(binding.Expression, context) : table.DataSource, false);
            var columns = Members(table.ColumnGroups, data);
            var rows = Members(table.RowGroups, data);

            var headerHeights = columns.Count == 0 ? new List<float>() : columns[0].Chain.Where(g => g.ReportItem != null).Select(g => (float)g.ReportItem.Size.Height.ToPoints()).ToList();
            var headerWidths = rows.Count == 0 ? new List<float>() : rows[0].Chain.Where(g => g.ReportItem != null).Select(g => (float)g.ReportItem.Size.Width.ToPoints()).ToList();
            Func<int, float> columnWidth = i => i < table.Body.Columns.Count ? (float)table.Body.Columns[i].Width.ToPoints() : 0;
            Func<int, float> rowHeight = i => i < table.Body.Rows.Count ? (float)table.Body.Rows[i].Height.ToPoints() : 0;
            var left = rect.Left + headerWidths.Sum();

            Func<float, float> drawHeaders = y =>
            {
                var x = left;
                foreach (var column in columns)
                {
                    var cellY = y;
                    var level = 0;
                    foreach (var group in column.Chain.Where(g => g.ReportItem != null))
                    {
                        var cell = new RectangleF(x, cellY, columnWidth(column.BodyIndex), headerHeights[level]);
                        DrawItem(group.ReportItem, cell, context.With(column.Items.FirstOrDefault(), 1), style, false);
                        cellY += headerHeights[level++];
                    }
                    x += columnWidth(column.BodyIndex);
                }
                foreach (var corner in table.Corner.Cells)
                {
                    var cornerRect = new RectangleF(rect.Left + headerWidths.Take(corner.Column).Sum(), y + headerHeights.Take(corner.Row).Sum(),
                        headerWidths.Skip(corner.Column).Take(corner.ColumnSpan).Sum(), headerHeights.Skip(corner.Row).Take(corner.RowSpan).Sum());
                    DrawItem(corner.Item, cornerRect, context, style, false);
                }
                return y + headerHeights.Sum();
            };

            var top = drawHeaders(rect.Top);
            for (var r = 0; r < rows.Count; r++)
            {
                var row = rows[r];
                var height = rowHeight(row.BodyIndex);
                if (mayBreak && top + height > _bottom && top > _top)
                {
                    NewPage();
                    top = table.ColumnHeadersPrintOnEveryPage ? drawHeaders(_top) : _top;
                }

                var rowContext = context.With(row.Items.FirstOrDefault(), r + 1);
                var x = rect.Left;
                var level = 0;
                foreach (var group in row.Chain.Where(g => g.ReportItem != null))
                {
                    DrawItem(group.ReportItem, new RectangleF(x, top, headerWidths[level], height), rowContext, style, false);
                    x += headerWidths[level++];
                }
                foreach (var column in columns)
                {
                    var content = table.Body.GetCellContent(row.BodyIndex, column.BodyIndex);
                    var shared = row.Items.Intersect(column.Items).ToList();
                    if (content != null && (shared.Count > 0 || data.Count == 0))
                    {
                        DrawItem(content, new RectangleF(x, top, columnWidth(column.BodyIndex), height), context.With(shared.FirstOrDefault(), r + 1), style, false);
                    }
                    x += columnWidth(column.BodyIndex);
                }
                top += height;

                if (mayBreak && r < rows.Count - 1 && row.Chain[0].PageBreak == PageBreak.After)
                {
                    NewPage();
                    top = table.ColumnHeadersPrintOnEveryPage ? drawHeaders(_top) : _top;
                }
            }
            return top;
        }
    }
}
