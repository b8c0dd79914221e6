/*
 * Holds the import statistics passed to the constructor and exposes them read-only through
 * Statistics; no copy or check is made, so a null argument comes back as null.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.ElectronicProducts;

namespace Parameters.ElectronicProducts.ElectronicProducts
{
    public class ImportElectronicProductsStatisticsParameter : BaseParameter
    {
        private IImportElectronicProductsStatistics _Statistics;

        public ImportElectronicProductsStatisticsParameter(IImportElectronicProductsStatistics statistics)
        {
            _Statistics = statistics;
        }

        public IImportElectronicProductsStatistics Statistics { get { return _Statistics; } }
    }
}
