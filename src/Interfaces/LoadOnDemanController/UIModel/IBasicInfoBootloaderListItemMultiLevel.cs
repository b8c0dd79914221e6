using Types.ElectronicProducts.BootloaderList;
using Types.UI;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Interface for a ClientBootloaderListItemMultiLevel.
    /// </summary>
    public interface IBasicInfoBootloaderListItemMultiLevel : IBasicInfoListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the item type.
        /// </summary>
        BootloaderListItemType ItemType { get; set; }

        /// <summary>
        /// Gets or sets the amount of bootloaders in this item.
        /// </summary>
        /// <value>Bootloader amount in this group.</value>
        int NumBootloaders { get; set; }

    }
}
