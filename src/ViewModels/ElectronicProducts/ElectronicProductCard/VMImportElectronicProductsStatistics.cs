using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Parameters.ElectronicProducts.ElectronicProducts;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// The card that shows what an import of products did: the products new, updated and left
    /// as they were.
    /// </summary>
    public class VMImportElectronicProductsStatistics : VMBase
    {
        public VMImportElectronicProductsStatistics(IClassFactory classFactory)
        {
            Statistics = classFactory.Managers.ParameterManager().GetParameter<ImportElectronicProductsStatisticsParameter>().Statistics;
        }

        public IImportElectronicProductsStatistics Statistics { get; }
    }
}
