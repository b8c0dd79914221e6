/*
 * Import run counters for new, updated and ignored items, plus a Done flag.
 */
namespace Interfaces.Entities.ElectronicProducts
{
    public interface IImportElectronicProductsStatistics
    {
        bool Done { get; set; }
        int News { get; set; }
        int Updated { get; set; }
        int Ignored { get; set; }
    }
}
