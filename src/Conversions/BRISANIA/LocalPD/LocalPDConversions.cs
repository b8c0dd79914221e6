/*
 * Converts local PD language enum values to integers and back, and checks the range when
 * converting back.
 */
using CustomExceptions.CLIQ.LocalPD;
using Types.CLIQ.LocalPD;

namespace Conversions.BRISANIA.LocalPD
{
    public static class LocalPDConversions
    {
        public static int LocalPDLanguageToInt(ComSecLocalPDLanguage language)
        {
            return (int)language;
        }

        public static ComSecLocalPDLanguage IntToLocalPDLanguage(int languageID)
        {
            // Only IDs 0 through 8 are accepted. For example, 9 or -1 throws, while 8 is cast
            // directly.
            if (languageID < 0 || languageID > 8)
                throw new CLIQLocalPDLanguageNotValidException(languageID);

            return (ComSecLocalPDLanguage)languageID;
        }
    }
}
