/*
 * Turns a company code, given as a byte or as a CLIQAPIAACompany, into display text for a language
 * profile. The byte overload converts its input with CLIQAPIConversions.ByteToAACompanyCode and
 * passes the result to the other overload. That overload maps the value to AACompanyCode through
 * CLIQAPIWrapperConversions, loads the string groups for the language and picks the matching
 * company entry. The class also implements ICompanyCodeToTextConverter explicitly, so callers that
 * hold the interface reach the same static logic.
 */
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using Strings;
using System.Diagnostics.CodeAnalysis;
using Types.General;

namespace Conversions.BRISANIA.CLIQAPI
{
    [ExcludeFromCodeCoverage]
    public class CompanyCodeToTextConverter : ICompanyCodeToTextConverter
    {
        /// <summary>
        /// This is the static entry point for raw bytes. When no language is given, it uses
        /// NorwayEnglish.
        /// </summary>
        public static string Convert(byte cliqCompanyCode, CliqUserLanguageProfile lang = CliqUserLanguageProfile.NorwayEnglish)
        {
            return Convert(CLIQAPIConversions.ByteToAACompanyCode(cliqCompanyCode), lang);
        }

        /// <summary>
        /// Empty and DoubleEmpty both produce an empty string, and any code without a case produces
        /// a dash. Callers can therefore tell a blank code from one that is not recognized.
        /// </summary>
        public static string Convert(CLIQAPIAACompany cliqCompanyCode, CliqUserLanguageProfile lang = CliqUserLanguageProfile.NorwayEnglish)
        {
            // The switch tests the mapped AACompanyCode, not the CLIQAPIAACompany that was passed
            // in. If the wrapper maps to a value that has no case below, the result is a dash.
            var companyCode = CLIQAPIWrapperConversions.CLIQAPIAACompanyToAACompanyCode(cliqCompanyCode);
            // The string groups are loaded before the switch, even for the Empty and DoubleEmpty
            // cases, which never use them.
            var groups = StringHelper.GetStringGroups(lang);

            switch (companyCode)
            {
                // This returns a literal empty string, not a localized entry, so it reads the same
                // in every language.
                case AACompanyCode.Empty:
                    return "";
                case AACompanyCode.Renvetec:
                    return groups.StringGroup_AACompanyCode.Renvetec;
                case AACompanyCode.Belderia:
                    return groups.StringGroup_AACompanyCode.Belderia;
                case AACompanyCode.Ikon:
                    return groups.StringGroup_AACompanyCode.Ikon;
                case AACompanyCode.Vachette:
                    return groups.StringGroup_AACompanyCode.Vachette;
                case AACompanyCode.Solid:
                    return groups.StringGroup_AACompanyCode.Solid;
                case AACompanyCode.Medeco:
                    return groups.StringGroup_AACompanyCode.Medeco;
                case AACompanyCode.Sargent:
                    return groups.StringGroup_AACompanyCode.Sargent;
                case AACompanyCode.Arrow:
                    return groups.StringGroup_AACompanyCode.Arrow;
                case AACompanyCode.Laperche:
                    return groups.StringGroup_AACompanyCode.Laperche;
                case AACompanyCode.TrioVing:
                    return groups.StringGroup_AACompanyCode.TrioVing;
                case AACompanyCode.Ruko:
                    return groups.StringGroup_AACompanyCode.Ruko;
                case AACompanyCode.Mul_T_Lock:
                    return groups.StringGroup_AACompanyCode.Mul_T_Lock;
                case AACompanyCode.RENVETEC_US:
                    return groups.StringGroup_AACompanyCode.RENVETEC_US;
                case AACompanyCode.RENVETEC_UK:
                    return groups.StringGroup_AACompanyCode.RENVETEC_UK;
                case AACompanyCode.RENVETEC_Balt:
                    return groups.StringGroup_AACompanyCode.RENVETEC_Balt;
                case AACompanyCode.Medeco_Canada:
                    return groups.StringGroup_AACompanyCode.Medeco_Canada;
                case AACompanyCode.FAB:
                    return groups.StringGroup_AACompanyCode.FAB;
                case AACompanyCode.AAJapan:
                    return groups.StringGroup_AACompanyCode.AAJapan;
                case AACompanyCode.Tesa:
                    return groups.StringGroup_AACompanyCode.Tesa;
                case AACompanyCode.AANewZealand:
                    return groups.StringGroup_AACompanyCode.AANewZealand;
                case AACompanyCode.AAAustralia:
                    return groups.StringGroup_AACompanyCode.AAAustralia;
                case AACompanyCode.AASingapore:
                    return groups.StringGroup_AACompanyCode.AASingapore;
                case AACompanyCode.AAHongKong:
                    return groups.StringGroup_AACompanyCode.AAHongKong;
                case AACompanyCode.AAChina:
                    return groups.StringGroup_AACompanyCode.AAChina;
                case AACompanyCode.AAIndia:
                    return groups.StringGroup_AACompanyCode.AAIndia;
                case AACompanyCode.AAKeso:
                    return groups.StringGroup_AACompanyCode.AAKeso;
                case AACompanyCode.CorbinRusswin:
                    return groups.StringGroup_AACompanyCode.CorbinRusswin;
                case AACompanyCode.BelderiaUK:
                    return groups.StringGroup_AACompanyCode.BelderiaUK;
                case AACompanyCode.BelderiaUS:
                    return groups.StringGroup_AACompanyCode.BelderiaUS;
                case AACompanyCode.DoubleEmpty:
                    return "";
                // An unlisted code gives a dash instead of an exception, unlike the encryption key
                // conversion, which throws.
                default:
                    return "-";
            }
        }

        /// <summary>
        /// This explicit implementation binds to the static byte overload. The instance holds no
        /// state and gives the same result as calling the static method with the same language.
        /// </summary>
        string ICompanyCodeToTextConverter.Convert(byte cliqCompanyCode, CliqUserLanguageProfile lang)
        {
            return Convert(cliqCompanyCode, lang);
        }
    }
}
