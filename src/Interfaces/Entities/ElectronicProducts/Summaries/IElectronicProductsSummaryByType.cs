/*
 * Per-type counts of electronic products: five ASIC2 key and lock categories plus WallPDs and
 * MobilePDs, each a settable int.
 */
namespace Interfaces.Entities.ElectronicProducts.Summaries
{
    public interface IElectronicProductsSummaryByType
    {
        int ASIC2_AAKeys { set; get; }
        int ASIC2_CKeys { set; get; }
        int ASIC2_NormalKeys { set; get; }
        int ASIC2_DynamicKeys { set; get; }
        int ASIC2_NormalLocks { set; get; }
        int WallPDs { set; get; }
        int MobilePDs { set; get; }
    }
}
