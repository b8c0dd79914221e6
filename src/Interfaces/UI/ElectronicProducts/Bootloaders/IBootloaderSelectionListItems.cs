/*
 * A selection list of bootloader rows held in an observable collection. AddBootloader takes no
 * position, unlike the main list's insert, and rows are located or removed by index or by row.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.Lists;
using System.Collections.ObjectModel;

namespace Interfaces.UI.ElectronicProducts.Bootloaders
{
    public interface IBootloaderSelectionListItems : IBaseListItems
    {
        ObservableCollection<IBootloaderListItem> Data { get; }

        void AddBootloader(IBootloader bootloader);

        int FindItemPosition(IBootloaderListItem bootloaderListItem);

        IBootloaderListItem Get(int index);

        void RemoveItem(int index);

        void RemoveItem(IBootloaderListItem item);
    }
}
