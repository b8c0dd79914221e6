using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using UIModel.Lists;

namespace UIModel.ElectronicProducts.Bootloaders
{
    /// <summary>
    /// Flat list of bootloaders to choose from: each added bootloader gets its own row, without header rows.
    /// </summary>
    public class BootloaderSelectionListItems : SelectionListItems<IBootloaderListItem>, IBootloaderSelectionListItems
    {
        private readonly IClassFactory _ClassFactory;

        public BootloaderSelectionListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public void AddBootloader(IBootloader bootloader)
        {
            Data.Add(new BootloaderListItem(_ClassFactory, bootloader));
        }
    }
}
