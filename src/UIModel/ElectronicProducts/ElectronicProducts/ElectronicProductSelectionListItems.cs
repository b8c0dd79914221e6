using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using UIModel.Lists;

namespace UIModel.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Flat list of electronic products to choose from: each added electronic product gets its own row, without header rows.
    /// </summary>
    public class ElectronicProductSelectionListItems : SelectionListItems<IElectronicProductListItem>, IElectronicProductSelectionListItems
    {
        private readonly IClassFactory _ClassFactory;

        public ElectronicProductSelectionListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public void AddElectronicProduct(IElectronicProduct electronicProduct)
        {
            Data.Add(new ElectronicProductListItem(_ClassFactory, electronicProduct));
        }
    }
}
