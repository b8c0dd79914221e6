// Stand-in for the reporting library's table and crosstab (not served by any registry): a body of
// cells, column and row groups whose header items and groupings Processing expands over the
// table's data, and a corner for the crosstab.
using System.Collections.Generic;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public class TableBodyColumn
    {
        public TableBodyColumn(Unit width)
        {
            Width = width;
        }

        public Unit Width { get; }
    }

    public class TableBodyRow
    {
        public TableBodyRow(Unit height)
        {
            Height = height;
        }

        public Unit Height { get; }
    }

    public class TableCell
    {
        public TableCell(int row, int column, ReportItem item, int rowSpan, int columnSpan)
        {
            Row = row;
            Column = column;
            Item = item;
            RowSpan = rowSpan;
            ColumnSpan = columnSpan;
        }

        public int Row { get; }
        public int Column { get; }
        public ReportItem Item { get; }
        public int RowSpan { get; }
        public int ColumnSpan { get; }
    }

    public class TableCellCollection
    {
        public List<TableCell> Cells { get; } = new List<TableCell>();

        public void SetCellContent(int row, int column, ReportItem item, int rowSpan = 1, int columnSpan = 1)
        {
            Cells.RemoveAll(c => c.Row == row && c.Column == column);
            Cells.Add(new TableCell(row, column, item, rowSpan, columnSpan));
        }

        public ReportItem GetCellContent(int row, int column) => Cells.Find(c => c.Row == row && c.Column == column)?.Item;
    }

    public class TableBody : TableCellCollection
    {
        public List<TableBodyColumn> Columns { get; } = new List<TableBodyColumn>();
        public List<TableBodyRow> Rows { get; } = new List<TableBodyRow>();
    }

    public class TableGroup
    {
        public string Name { get; set; }
        public ReportItem ReportItem { get; set; }
        public List<Grouping> Groupings { get; } = new List<Grouping>();
        public List<Sorting> Sortings { get; } = new List<Sorting>();
        public List<TableGroup> ChildGroups { get; } = new List<TableGroup>();
        public PageBreak PageBreak { get; set; }
    }

    public class Table : ReportItem
    {
        public object DataSource { get; set; }
        public TableBody Body { get; } = new TableBody();
        public TableCellCollection Corner { get; } = new TableCellCollection();
        public List<TableGroup> ColumnGroups { get; } = new List<TableGroup>();
        public List<TableGroup> RowGroups { get; } = new List<TableGroup>();
        public bool ColumnHeadersPrintOnEveryPage { get; set; }
        public bool RowHeadersPrintOnEveryPage { get; set; }
    }

    public class Crosstab : Table
    {
    }
}
