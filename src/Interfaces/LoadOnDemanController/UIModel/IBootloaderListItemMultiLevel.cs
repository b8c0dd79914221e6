using Interfaces.UI.ElectronicProducts.Bootloaders;
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Interface for a ClientBootloaderListItemMultiLevel.
    /// </summary>
    public interface IBootloaderListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the electronic product list item.
        /// </summary>
        IBootloaderListItem BootloaderListItem { get; set; }

        /// <summary>
        /// Buffer with all the electronicProductItems 
        /// </summary>
        ILoadOnDemandControllerBufferItems<IBootloaderListItemMultiLevel> SubBufferItems { get; }

        /// <summary>
        /// Gets ot sets the begining of the visible range of elements
        /// </summary>
        int VisibleFrom { get; set; }

        /// <summary>
        /// Gets ot sets the endnd of the visible range of elements
        /// </summary>
        int VisibleTo { get; set; }

        /// <summary>
        /// Gets or sets the amount of subItems in this item.
        /// </summary>
        /// <value>Amount in this group.</value>
        int NumBootloaders { get; set; }


    }
}
