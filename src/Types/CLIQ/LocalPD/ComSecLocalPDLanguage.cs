/*
 * Numbers the languages of a local PD from zero, with Unknown at minus one below them.
 */
namespace Types.CLIQ.LocalPD
{
    public enum ComSecLocalPDLanguage
    {
        Unknown = -1,
        English = 0,
        French = 1,
        Deutch = 2,
        Spanish = 3,
        Swedish = 4,
        Finish = 5,
        Norwegian = 6,
        Denish = 7,
        Dutch = 8
    }
}
