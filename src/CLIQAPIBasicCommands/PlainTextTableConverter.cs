/*
 * Collects an optional header and subheader plus rows of name, value and optional comment, then
 * renders them as a fixed-width plain-text table. GetTable measures the columns first, then writes
 * the header, the subheader, a dash line as wide as the table, and one line per row. Named rows
 * get a left-aligned name, a right-aligned value and, when any row has a comment, a right-aligned
 * comment. Rows and headers stay in the instance, so each GetTable call renders everything added
 * so far.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Optional;
using Optional.Collections;
using Optional.Unsafe;

#endregion

namespace CLIQAPIBasicCommands {
    public class PlainTextTableConverter : IPlainTextTableConverter {
        private Option<string> _header = Option.None<string>();
        private Option<string> _subheader = Option.None<string>();

        private readonly List<RowDescription> _rows = new List<RowDescription>();

        private const string ColumnSeparator = " | ";

        public void SetHeader(string header) {
            _header = header.Some();
        }

        public void SetSubheader(string subheader) {
            _subheader = subheader.Some();
        }

        public void AddRow(Option<string> name, string value, Option<string> comment) {
            _rows.Add(new RowDescription(name, value, comment));
        }

        public string GetTable() {
            StringBuilder tableContent = new StringBuilder();
            TableDetails tableDetails = ComputeTableDetails();

            AppendHeader(tableContent);
            AppendSubheader(tableContent);
            AppendHeaderLine(tableDetails.TableWidth, tableContent);
            AppendRows(tableContent, tableDetails);

            return tableContent.ToString();
        }

        private TableDetails ComputeTableDetails() {
            // Only named rows count toward the name width; with no named rows it is zero.
            int longestName = _rows.Any(x => x.Name.HasValue) ? _rows.Where(x => x.Name.HasValue).Max(x => x.Name.ValueOrFailure().Length) : 0;
            // The value width is computed only when some row has a name, but then over every row,
            // using the longest line after splitting on \n and \r.
            int longestValue = _rows.Any(x => x.Name.HasValue) ? _rows.Max(x => x.Value.Split('\n', '\r').Max(y => y.Length)) : 0;
            bool existsCommentColumn = _rows.Any(x => x.Comment.HasValue);
            int longestComment = 0;
            int longestRow;

            if (existsCommentColumn) {
                // Values() skips rows without a comment, so the maximum covers only existing
                // comments.
                int longestExistingComment = _rows.Select(x => x.Comment).ToList().Values().Max(x => x.Length);
                longestRow = ComputeLongestRow(longestName, longestValue, longestExistingComment.Some(), ColumnSeparator.Length);
                // A wider header's extra width goes to the comment column. For example, name 4,
                // value 6, comment 5 and header 30 give width 30 and comment width 30-4-3-6-3 =
                // 14.
                longestComment = longestRow - longestName - ColumnSeparator.Length - longestValue - ColumnSeparator.Length;
            }
            else {
                longestRow = ComputeLongestRow(longestName, longestValue, Option.None<int>(), ColumnSeparator.Length);
                // Without comments the value column absorbs the extra width. For example, name 4,
                // value 6 and header 20 give value width 20-4-3 = 13, so values end flush with the
                // dash line.
                longestValue = longestRow - longestName - ColumnSeparator.Length;
            }

            return new TableDetails(longestName, longestValue, longestComment, longestRow, existsCommentColumn);
        }

        /// <summary>
        /// The table width is the widest of header, subheader and row. The row counts a separator
        /// between name and value, plus the comment and a second separator when a comment width is
        /// given.
        /// </summary>
        private int ComputeLongestRow(int longestName, int longestValue, Option<int> longestComment, int columnSeparatorLength) {
            int longestHeader = _header.Match(x => x.Length, () => 0);
            int longestSubheader = _subheader.Match(x => x.Length, () => 0);
            int longestRow = longestName + columnSeparatorLength + longestValue;

            longestRow += longestComment.Match(x => x + columnSeparatorLength, () => 0);

            return new[] { longestHeader, longestSubheader, longestRow }.Max();
        }

        private void AppendHeader(StringBuilder tableContent) {
            _header.MatchSome(x => {
                AppendWithNewLine(tableContent, x);
            });
        }

        private void AppendSubheader(StringBuilder tableContent) {
            _subheader.MatchSome(x => {
                AppendWithNewLine(tableContent, x);
            });
        }

        private static void AppendWithNewLine(StringBuilder tableContent, string x) {
            tableContent.Append(x);
            tableContent.Append(Environment.NewLine);
        }

        private static void AppendHeaderLine(int headerLineLength, StringBuilder tableContent) {
            string headerLine = new string('-', headerLineLength);
            tableContent.Append(headerLine);
            tableContent.Append(Environment.NewLine);
        }

        private void AppendRows(StringBuilder tableContent, TableDetails tableDetails) {
            foreach (RowDescription row in _rows) {
                // Unnamed rows bypass padding and separators, so they can be wider than the dash
                // line.
                if (row.Name.HasValue) {
                    AppendRowWithName(tableContent, tableDetails, row);
                }
                else {
                    tableContent.Append(row.Value);
                }

                tableContent.Append(Environment.NewLine);
            }
        }

        private static void AppendRowWithName(StringBuilder tableContent, TableDetails tableDetails, RowDescription row) {
            // PadLeft pads the whole value string, so only the first line of a multi-line value is
            // shifted.
            tableContent.Append(row.Name.ValueOrFailure().PadRight(tableDetails.ColumnNamePadding));
            tableContent.Append(ColumnSeparator);
            tableContent.Append(row.Value.PadLeft(tableDetails.ColumnValuePadding));

            // Written whenever the table has a comment column, so rows without a comment still end
            // with the separator.
            if (tableDetails.ExistsCommentColumn) {
                tableContent.Append(ColumnSeparator);
            }

            row.Comment.MatchSome(x => {
                tableContent.Append(x.PadLeft(tableDetails.ColumnCommentPadding));
            });
        }

        /// <summary>
        /// Holds the widths from ComputeTableDetails; TableWidth sets the dash line length.
        /// </summary>
        private class TableDetails {
            public int ColumnNamePadding { get; }
            public int ColumnValuePadding { get; }
            public int ColumnCommentPadding { get; }
            public int TableWidth { get; }
            public bool ExistsCommentColumn { get; }

            public TableDetails(int columnNamePadding, int columnValuePadding, int columnCommentPadding, int tableWidth, bool existsCommentColumn) {
                ColumnNamePadding = columnNamePadding;
                ColumnValuePadding = columnValuePadding;
                ColumnCommentPadding = columnCommentPadding;
                TableWidth = tableWidth;
                ExistsCommentColumn = existsCommentColumn;
            }
        }

        private class RowDescription {
            public Option<string> Name { get; }
            public string Value { get; }
            public Option<string> Comment { get; }

            public RowDescription(Option<string> name, string value, Option<string> comment) {
                Name = name;
                Value = value;
                Comment = comment;
            }
        }
    }
}
