/*
 * Strips every character that is invalid in a file name or path, so the result can be used as a
 * file name, e.g. "x/y" becomes "xy".
 */
using System.Text.RegularExpressions;using System.IO;

namespace Actions.DiagnosticsReport
{
    public class EscapePathCharactersProvider : IEscapePathCharactersProvider
    {
        public string Escape(string str)
        {
            var invalidChars = new string(Path.GetInvalidFileNameChars());
            invalidChars += new string(Path.GetInvalidPathChars());
            // Regex.Escape makes the invalid characters literal inside the character class instead
            // of regex syntax.
            var reg = new Regex("[" + Regex.Escape(invalidChars) + "]");
            return reg.Replace(str, string.Empty);
        }
    }
}
