using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Firmwares;
using Types.ElectronicProducts.Firmwares;
using UIModel.Lists;

namespace UIModel.ElectronicProducts.Firmwares
{
    /// <summary>
    /// The rows of the firmware list, headers and firmwares; positions start at 1 and a row that is
    /// not there has position 0.
    /// </summary>
    public class FirmwareListItems : SelectionListItems<IFirmwareListItem>, IFirmwareListItems
    {
        private readonly IClassFactory _ClassFactory;

        public FirmwareListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public IFirmwareListItem InsertFirmware(int position, IFirmware firmware)
        {
            var item = new FirmwareListItem(_ClassFactory, firmware);
            Data.Insert(position - 1, item);
            return item;
        }

        /// <summary>
        /// A new firmware goes after the selected row, or at the end.
        /// </summary>
        public int GetFirmwareInsertPosition(IFirmwareListItem selectedItem) => selectedItem == null ? Data.Count + 1 : FindItemPosition(selectedItem) + 1;

        public int FindNodePosition(FirmwareListItemType nodeType) => FindItemPosition(Data.FirstOrDefault(i => i.Item == null && i.ItemType == nodeType));

        public IFirmwareListItem GetFirmwareListItem(IFirmware firmware) => Data.FirstOrDefault(i => i.Item != null && i.ID == firmware.ID);
    }
}
