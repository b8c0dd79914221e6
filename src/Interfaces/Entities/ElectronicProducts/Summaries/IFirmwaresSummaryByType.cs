/*
 * Per-type firmware counts as settable ints: three ASIC2 categories and the two PD kinds.
 */
namespace Interfaces.Entities.ElectronicProducts.Summaries
{
    public interface IFirmwaresSummaryByType
    {
        int ASIC2_SystemKeys { set; get; }
        int ASIC2_Keys { set; get; }
        int ASIC2_Cylinders { set; get; }
        int WallPD { set; get; }
        int MobilePD { set; get; }
    }
}
