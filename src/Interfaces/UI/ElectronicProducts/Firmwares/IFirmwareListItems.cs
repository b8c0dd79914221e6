/*
 * A firmware list whose rows sit in an observable collection. Rows are inserted at an explicit
 * position, located by row, node type or firmware, and removed by index or by row. It does not
 * extend IBaseListItems, so it exposes no IDList.
 */
using Interfaces.Entities.ElectronicProducts;
using System.Collections.ObjectModel;
using Types.ElectronicProducts.Firmwares;

namespace Interfaces.UI.ElectronicProducts.Firmwares
{
    public interface IFirmwareListItems
    {
        ObservableCollection<IFirmwareListItem> Data { get; }

        IFirmwareListItem Get(int index);
     
        IFirmwareListItem InsertFirmware(int position, IFirmware firmware);

        int FindItemPosition(IFirmwareListItem firmwareListItem);

        int GetFirmwareInsertPosition(IFirmwareListItem selectedItem);

        void RemoveItem(int index);

        void RemoveItem(IFirmwareListItem item);

        int FindNodePosition(FirmwareListItemType nodeType);

        IFirmwareListItem GetFirmwareListItem(IFirmware firmware);
    }
}
