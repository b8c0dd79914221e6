using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Tree row for the electronic product list; its children are held in SubBufferItems, and only
    /// VisibleFrom to VisibleTo of them are shown.
    /// </summary>
    public interface IElectronicProductListItemMultiLevel 
    {
        /// <summary>
        /// Gets or sets the electronic product list item.
        /// </summary>
        IElectronicProductListItem ElectronicProductListItem { get; set; }

        /// <summary>
        /// Buffer with all the electronicProductItems 
        /// </summary>
        ILoadOnDemandControllerBufferItems<IElectronicProductListItemMultiLevel> SubBufferItems { get; }

        /// <summary>
        /// Gets ot sets the begining of the visible range of elements
        /// </summary>
        int VisibleFrom { get; set; }

        /// <summary>
        /// Gets ot sets the endnd of the visible range of elements
        /// </summary>
        int VisibleTo { get; set; }

        /// <summary>
        /// Gets or sets the amount of electronic products in this item.
        /// </summary>
        /// <value>Electronic product amount in this group.</value>
        int NumElectronicProducts { get; set; }


    }
}
