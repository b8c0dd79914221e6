/*
 * Counts of remote PDs per type: mobile and wall.
 */
namespace Interfaces.Entities.Systems.Summaries
{
    public interface IRemotePDsSummaryByType
    {
        int MobilePD { get; set; }
        int WallPD { get; set; }
    }
}
