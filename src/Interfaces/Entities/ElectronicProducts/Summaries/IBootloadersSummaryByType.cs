/*
 * Bootloader counts per type, held as two ints: MobilePD and WallPD.
 */
namespace Interfaces.Entities.ElectronicProducts.Summaries
{
    public interface IBootloadersSummaryByType
    {
        int MobilePD { set; get; }
        int WallPD { set; get; }
    }
}
