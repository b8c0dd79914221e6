/*
 * Builds right-aligned plain-text tables: the factory hands out fresh builders, callers open rows
 * and append fields, and Build measures the widest text in each column, pads every cell to that
 * width and joins cells with spaces and rows with newlines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class TabularStringBuilderFactory : ITabularStringBuilderFactory
    {
        public ITabularStringBuilder Create()
        {
            return new TabularStringBuilder();
        }      
    }

    public class TabularStringBuilder : ITabularStringBuilder
    {
        /// <summary>
        /// Each inner list is one row in insertion order; rows may differ in length.
        /// </summary>
        private readonly List<List<string>> _rows = new List<List<string>>();

        public ITabularStringBuilder AppendField(string field)
        {
            // A field needs a row to land in, so AppendRow must be called first.
            if (_rows.Count == 0)
                throw new InvalidOperationException("To append a field value you have to add a row first.");
            _rows[_rows.Count - 1].Add(field);
            return this;
        }

        public ITabularStringBuilder AppendRow()
        {
            _rows.Add(new List<string>());
            return this;
        }

        /// <summary>
        /// Spacing is the count of spaces between cells and must not be negative. Rows ["a","bb"]
        /// and ["ccc"] with spacing 1 give "  a bb" and "ccc ", since the missing cell comes out as
        /// an empty string.
        /// </summary>
        public string Build(int spacing)
        {
            string spacingStr = GetSpacing(spacing);
            var table = GetTable();
            FillTable(table);
            return string.Join(Environment.NewLine, Enumerable.Range(0, table.RowCount).Select(row => string.Join(spacingStr, table[row])));
        }

        private void FillTable(Table table)
        {
            for (var row = 0; row < _rows.Count; row++)
            {
                for (var column = 0; column < _rows[row].Count; column++)
                {                    
                    table[row, column] = _rows[row][column];                    
                }
            }
        }
       
        private static string GetSpacing(int spacing)
        {
            return new string(' ', spacing);
        }

        private Table GetTable()
        {
            return new Table(GetColumnLengths().ToArray(), _rows.Count);
        }

        /// <summary>
        /// Every row with a field at index k also has all indices below k, so the group keys run
        /// from 0 to n-1 and the ordered maxima line up with column positions; fields must not be
        /// null because their Length is read.
        /// </summary>
        private IEnumerable<int> GetColumnLengths()
        {
            return _rows.SelectMany(inner => inner.Select((item, index) => new
                                     {
                                         Index = index,
                                         Lenght = item.Length
                                     }))                                 
                        .GroupBy(i => i.Index, i => i.Lenght)
                        .OrderBy(g => g.Key)
                        .Select(g => g.Max());
        }

        private class Table
        {
            private readonly int[] _columnLengths;
            private readonly string[,] _content;

            public Table(int[] columnLengths, int rows)
            {
                _columnLengths = columnLengths;
                RowCount = rows;
                _content = new string[rows, columnLengths.Length];
            }

            public string this[int row, int column]
            {
                set { _content[row, column] = value.PadLeft(_columnLengths[column]); }
            }

            public int RowCount { get; }

            public IEnumerable<string> this[int row]
            {
                get
                {
                    for (var i = 0; i < _columnLengths.Length; i++)
                    {
                        // Cells that a short row never set come out empty, without padding.
                        yield return _content[row, i] ?? string.Empty;
                    }
                }
            }
        }
    }
}
