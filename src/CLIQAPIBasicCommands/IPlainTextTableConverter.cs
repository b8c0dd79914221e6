/*
 * Builds a plain-text table from a header, a subheader and rows whose name and comment are
 * optional, returned as one string by GetTable.
 */
using Optional;

namespace CLIQAPIBasicCommands
{
    public interface IPlainTextTableConverter
    {
        void SetHeader(string header);
        void SetSubheader(string subheader);
        void AddRow(Option<string> name, string value, Option<string> comment);
        string GetTable();
    }
}
