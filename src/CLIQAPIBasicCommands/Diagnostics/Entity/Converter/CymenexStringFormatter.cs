/*
 * Splits a raw string into display text and a hex comment.
 */
using CLIQAPIUtils.General;
using CLIQAPIUtils.General.Cymenex;
using System.Linq;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// Turns a raw CYMENEX string into the unpadded text plus a hex comment.
    /// </summary>
    public class CymenexStringFormatter
    {
        private const char EndOfString = '\0';
        private static readonly NullTerminatedStringFormatter NullTerminatedStringFormatter = new NullTerminatedStringFormatter();

        public (string value, string comment) ConvertToHexStringWithPaddingSigns(string rawString)
        {
            // Null or empty input returns two empty strings before the index 0 read and Last(),
            // which would throw on empty text.
            if (string.IsNullOrEmpty(rawString))
            {
                return ("", "");
            }

            // Text that starts with the terminator character goes to NullTerminatedStringFormatter
            // instead of being treated as padded text.
            if ((rawString)[0] == EndOfString)
            {
                return NullTerminatedStringFormatter.ConvertToStringWithEosSigns(rawString);
            }

            var padding = GetPadding(rawString);
            // The hex comment is built from the full raw string, so it still shows the padding
            // characters stripped from the value.
            return (CLIQAPIMKSUtils.UnpadCYMENEX(rawString, padding), CLIQAPIMKSUtils.CYMENEXToHex(rawString));
        }

        private static char GetPadding(string rawString)
        {
            // The last character picks the padding: the A2 padding character if it ends the
            // string, otherwise the default one.
            return rawString.Last() == CymenexPadding.A2FactoryCymenexPaddingCharacter
                ? CymenexPadding.A2FactoryCymenexPaddingCharacter
                : CymenexPadding.DefaultFactoryCymenexPaddingCharacter;
        }
    }
}
