using Types.ElectronicProducts.ElectronicProductList;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Grouping row for the electronic product list; NumElectronicProducts holds how many products
    /// the group contains.
    /// </summary>
    public interface IBasicInfoElectronicProductListItemMultiLevel : IBasicInfoListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the item type.
        /// </summary>
        ElectronicProductListItemType ItemType { get; set; }

        /// <summary>
        /// Gets or sets the amount of electronic products in this item.
        /// </summary>
        /// <value>Electronic product amount in this group.</value>
        int NumElectronicProducts { get; set; }


    }
}
