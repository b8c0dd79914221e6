using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using Types.ElectronicProducts.BootloaderList;
using UIModel.Lists;

namespace UIModel.ElectronicProducts.Bootloaders
{
    /// <summary>
    /// The rows of the bootloader list, headers and bootloaders; positions start at 1 and a row
    /// that is not there has position 0.
    /// </summary>
    public class BootloaderListItems : SelectionListItems<IBootloaderListItem>, IBootloaderListItems
    {
        private readonly IClassFactory _ClassFactory;

        public BootloaderListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public IBootloaderListItem InsertBootloader(int position, IBootloader bootloader)
        {
            var item = new BootloaderListItem(_ClassFactory, bootloader);
            Data.Insert(position - 1, item);
            return item;
        }

        /// <summary>
        /// A new bootloader goes after the selected row, or at the end.
        /// </summary>
        public int GetBootloaderInsertPosition(IBootloaderListItem selectedItem) => selectedItem == null ? Data.Count + 1 : FindItemPosition(selectedItem) + 1;

        public int FindNodePosition(BootloaderListItemType nodeType) => FindItemPosition(Data.FirstOrDefault(i => i.Item == null && i.ItemType == nodeType));

        public IBootloaderListItem GetBootloaderListItem(IBootloader bootloader) => Data.FirstOrDefault(i => i.Item != null && i.ID == bootloader.ID);
    }
}
