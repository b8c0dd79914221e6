/*
 * A selection list of electronic product rows held in an observable collection.
 * AddElectronicProduct takes no position, and rows are located or removed by index or by row.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.Lists;
using System.Collections.ObjectModel;

namespace Interfaces.UI.ElectronicProducts.ElectronicProducts
{
    public interface IElectronicProductSelectionListItems : IBaseListItems
    {
        ObservableCollection<IElectronicProductListItem> Data { get; }

        void AddElectronicProduct(IElectronicProduct downloader);

        int FindItemPosition(IElectronicProductListItem downloaderListItem);

        IElectronicProductListItem Get(int index);

        void RemoveItem(int index);

        void RemoveItem(IElectronicProductListItem item);
    }
}
