/*
 * Languages a local PD can be set to, valued from English as 0 through Danish as 7.
 */
namespace CLIQAPI.Types.PD
{
    public enum CLIQAPILocalPDLanguage
    {
        English,
        French,
        German,
        Spanish,
        Swedish,
        Finish,
        Norwegian,
        Danish
    }
}
