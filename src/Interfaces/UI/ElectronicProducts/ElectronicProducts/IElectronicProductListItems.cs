/*
 * An electronic product list whose rows sit in an observable collection. Products are inserted at
 * an explicit position, which can be taken from a selected row. Node rows are located by type and
 * product rows by product. It does not extend IBaseListItems, so it exposes no IDList.
 */
using Interfaces.Entities.ElectronicProducts;
using System.Collections.ObjectModel;
using Types.ElectronicProducts.ElectronicProductList;

namespace Interfaces.UI.ElectronicProducts.ElectronicProducts
{
    public interface IElectronicProductListItems
    {
        ObservableCollection<IElectronicProductListItem> Data { get; }

        IElectronicProductListItem Get(int index);

        IElectronicProductListItem InsertElectronicProduct(int position, IElectronicProduct electronicProduct);

        int FindItemPosition(IElectronicProductListItem electronicProductListItem);

        int GetElectronicProductInsertPosition(IElectronicProductListItem selectedItem);

        void RemoveItem(int index);

        void RemoveItem(IElectronicProductListItem item);

        int FindNodePosition(ElectronicProductListItemType nodeType);

        IElectronicProductListItem GetElectronicProductListItem(IElectronicProduct electronicProduct);
    }
}
