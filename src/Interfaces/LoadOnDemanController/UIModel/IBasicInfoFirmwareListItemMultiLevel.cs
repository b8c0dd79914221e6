using Types.ElectronicProducts.Firmwares;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Interface for a ClientFirmwareListMultiLevel.
    /// </summary>
    public interface IBasicInfoFirmwareListItemMultiLevel : IBasicInfoListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the item type.
        /// </summary>
        FirmwareListItemType ItemType { get; set; }

        /// <summary>
        /// Gets or sets the amount of firmwares in this item.
        /// </summary>
        /// <value>Firmware amount in this group.</value>
        int NumFirmwares { get; set; }

    }
}
