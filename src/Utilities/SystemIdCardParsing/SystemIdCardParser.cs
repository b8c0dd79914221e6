using System.Text.RegularExpressions;
using OnlineSOs;
using Types;

namespace Utilities.SystemIdCardParsing
{
    /// <summary>
    /// Takes the card id and a numeric version from card text with one regular expression, and
    /// returns a format error for empty or non-matching text.
    /// </summary>
    public class SystemIdCardParser : ISystemIdCardParser
    {
        public Either<SystemIdCardParseError, SystemIdCardInfo> Parse(string idCardText)
        {
            if (!HasCorrectFormat(idCardText))
                return SystemIdCardParseError.IncorrectMagneticCardStringFormat;

            // The match need not span the whole text; for example "%ABC x y 12 a b c?" gives the
            // id ABC from group 1 and the version text 12 from group 2.
            string systemIdValue = _regex.Match(idCardText).Groups[CardIdGroupIndex].Captures[0].Value;

            // The parse result is ignored, so digits that overflow int leave the version at 0.
            int.TryParse(_regex.Match(idCardText).Groups[CardVersionGroupIndex].Captures[0].Value, out int systemIdVersion);

            return new SystemIdCardInfo(systemIdValue, systemIdVersion);
        }

        private bool HasCorrectFormat(string idCardText)
        {
            return !(string.IsNullOrEmpty(idCardText) || !_regex.Match(idCardText).Success);
        }

        /// <summary>
        /// After %, the pattern takes a word, two words, a run of digits, three words and a closing
        /// ?, all separated by whitespace.
        /// </summary>
        private const string Pattern = @"%(\w+)\s+\w+\s+\w+\s+(\d+)\s+\w+\s+\w+\s+\w+\?";

        private const int CardIdGroupIndex = 1;
        private const int CardVersionGroupIndex = 2;

        private readonly Regex _regex = new Regex(Pattern);
    }
}
