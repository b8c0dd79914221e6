/*
 * Configuration for FlagsFormatter: texts for set and unset bits plus the print order; all start
 * empty, so an unfilled instance formats to an empty string.
 */
using System.Collections.Generic;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FlagsFormatterData<T>
    {
        public Dictionary<T, string> UnsetFlagStrings { get; set; } = new Dictionary<T, string>();
        public Dictionary<T, string> SetFlagStrings { get; set; } = new Dictionary<T, string>();
        public IEnumerable<T> FlagFormatOrder { get; set; } = new List<T>();
    }
}
