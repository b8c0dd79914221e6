/*
 * Selects which remote PDs autodetection accepts: both kinds (0), wall only or mobile only.
 */
namespace CLIQAPI.Types.PD
{
    public enum CLIQAPIRemotePDAutodetectionCriteria
    {
        Both,
        WallPDOnly,
        MobilePDOnly
    }
}
