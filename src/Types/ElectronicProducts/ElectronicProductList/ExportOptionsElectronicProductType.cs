/*
 * Which electronic products an export takes: None, the last version, the selected ones or all;
 * extra names follow from four.
 */
namespace Types.ElectronicProducts.ElectronicProductList
{
    public enum ExportOptionsElectronicProductType
    {
        None = 0,
        LastVersion = 1,
        Selected = 2,
        All = 3,
        // Other names the callers use.
        ExportToCLIQWeb = 4,
        ExportToSM3 = 5,
        ExportToSM6 = 6,
        ExportToSM8 = 7,
    }
}
