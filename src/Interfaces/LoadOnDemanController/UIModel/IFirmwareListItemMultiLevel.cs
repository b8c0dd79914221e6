using Interfaces.UI.ElectronicProducts.Firmwares;
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Interface for a ClientFirmwareListMultiLevel.
    /// </summary>
    public interface IFirmwareListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the firmware list item.
        /// </summary>
        IFirmwareListItem FirmwareListItem { get; set; }

        /// <summary>
        /// Buffer with all the firmwareItems
        /// </summary>
        ILoadOnDemandControllerBufferItems<IFirmwareListItemMultiLevel> SubBufferItems { get; }

        /// <summary>
        /// Gets ot sets the begining of the visible range of elements
        /// </summary>
        int VisibleFrom { get; set; }

        /// <summary>
        /// Gets ot sets the endnd of the visible range of elements
        /// </summary>
        int VisibleTo { get; set; }

        /// <summary>
        /// Gets or sets the amount of firmwares in this item.
        /// </summary>
        /// <value>Firmware amount in this group.</value>
        int NumFirmwares { get; set; }


    }
}
