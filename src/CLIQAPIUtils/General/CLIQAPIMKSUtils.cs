using System.Linq;
using System.Text;
using CLIQAPI.Types.General;
using CLIQAPIUtils.General.Cymenex;

namespace CLIQAPIUtils.General
{
    /// <summary>
    /// CYMENEX texts as the elements hold them: 15 characters, one per byte, filled up with the
    /// padding character. The null CYMENEX of a company is all padding; the real null one is all
    /// zero bytes.
    /// </summary>
    public static class CLIQAPIMKSUtils
    {
        public const int CYMENEXLength = 15;

        /// <summary>
        /// Maps each byte to the character of the same code, so padding bytes such as 0xFF survive.
        /// </summary>
        private static readonly Encoding ByteChars = Encoding.GetEncoding(28591);

        public static string GetNullCYMENEX(CLIQAPIAACompany aaCompany)
        {
            return new string(GetPaddingCharacter(aaCompany), CYMENEXLength);
        }

        public static string GetRealNullCYMENEX()
        {
            return new string('\0', CYMENEXLength);
        }

        public static string ByteArrayToCYMENEX(byte[] data, int index, int length)
        {
            return ByteChars.GetString(data, index, length);
        }

        public static string UnpadCYMENEX(string cymenex, CLIQAPIAACompany aaCompany)
        {
            return UnpadCYMENEX(cymenex, GetPaddingCharacter(aaCompany));
        }

        public static string UnpadCYMENEX(string cymenex, char padding)
        {
            return (cymenex ?? "").TrimEnd(padding);
        }

        /// <summary>
        /// The character codes as upper-case hex pairs separated by spaces, e.g. "AB" gives "41 42".
        /// </summary>
        public static string CYMENEXToHex(string cymenex)
        {
            return string.Join(" ", ByteChars.GetBytes(cymenex ?? "").Select(b => b.ToString("X2")));
        }

        private static char GetPaddingCharacter(CLIQAPIAACompany aaCompany)
        {
            return CymenexPadding.DefaultFactoryCymenexPaddingCharacter;
        }
    }
}
