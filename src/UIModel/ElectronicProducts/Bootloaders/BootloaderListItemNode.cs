using Interfaces.ClassFactory;
using Types.ElectronicProducts.BootloaderList;

namespace UIModel.ElectronicProducts.Bootloaders
{
    /// <summary>
    /// The header row of one bootloader type; its node state starts at None.
    /// </summary>
    public class BootloaderListItemNode : BootloaderListItem
    {
        public BootloaderListItemNode(IClassFactory classFactory, BootloaderListItemType nodeType, int id)
            : base(nodeType, id)
        {
        }
    }
}
