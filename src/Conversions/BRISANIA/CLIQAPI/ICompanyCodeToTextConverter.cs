/*
 * Turns a byte company code into text for a language profile.
 */
using Strings;
using Types.General;

namespace Conversions.BRISANIA.CLIQAPI
{
    public interface ICompanyCodeToTextConverter
    {
        string Convert(byte cliqCompanyCode, CliqUserLanguageProfile lang);
    }
}
