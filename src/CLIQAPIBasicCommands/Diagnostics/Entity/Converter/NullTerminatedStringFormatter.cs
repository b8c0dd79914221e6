/*
 * Produces two views of a string that may hold null characters: one with the trailing nulls
 * trimmed and one with every null shown as '0'.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class NullTerminatedStringFormatter
    {
        private const char EndOfString = '\0';

        public (string formattedString, string endOfStringShow) ConvertToStringWithEosSigns(string rawString)
        {
            // A null input is treated as a single null character, giving ("", "0").
            var nonNullRawString = rawString ?? EndOfString.ToString();
            return (FormatRawEndOfStringRemove(nonNullRawString),
                    FormatRawEndOfStringShow(nonNullRawString));
        }

        public static string FormatRawEndOfStringRemove(string value)
        {
            return value.TrimEnd(EndOfString);
        }

        private static string FormatRawEndOfStringShow(string value)
        {
            return value.Replace(EndOfString, '0');
        }
    }
}
