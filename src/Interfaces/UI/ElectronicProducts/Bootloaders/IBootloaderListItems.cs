/*
 * A bootloader list on IBaseListItems whose rows sit in an observable collection. Bootloaders are
 * inserted at a position the caller supplies, and GetBootloaderInsertPosition returns such a
 * position for a selected row. Rows are located by row, by node type or by bootloader, and are
 * removed by index or by row.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.Lists;
using System.Collections.ObjectModel;
using Types.ElectronicProducts.BootloaderList;

namespace Interfaces.UI.ElectronicProducts.Bootloaders
{
    public interface IBootloaderListItems : IBaseListItems
    {
        ObservableCollection<IBootloaderListItem> Data { get; }

        IBootloaderListItem Get(int index);
     
        IBootloaderListItem InsertBootloader(int position, IBootloader bootloader);

        int FindItemPosition(IBootloaderListItem bootloaderListItem);

        int GetBootloaderInsertPosition(IBootloaderListItem selectedItem);

        void RemoveItem(int index);

        void RemoveItem(IBootloaderListItem item);

        int FindNodePosition(BootloaderListItemType nodeType);

        IBootloaderListItem GetBootloaderListItem(IBootloader bootloader);
    }
}
