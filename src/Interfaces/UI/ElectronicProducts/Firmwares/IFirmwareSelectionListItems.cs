/*
 * A selection list of firmware rows held in an observable collection. AddFirmware takes no
 * position, and rows are located or removed by index or by row.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.Lists;
using System.Collections.ObjectModel;

namespace Interfaces.UI.ElectronicProducts.Firmwares
{
    public interface IFirmwareSelectionListItems : IBaseListItems
    {
        ObservableCollection<IFirmwareListItem> Data { get; }

        void AddFirmware(IFirmware firmware);

        int FindItemPosition(IFirmwareListItem firmwareListItem);

        IFirmwareListItem Get(int index);

        void RemoveItem(int index);

        void RemoveItem(IFirmwareListItem item);
    }
}
