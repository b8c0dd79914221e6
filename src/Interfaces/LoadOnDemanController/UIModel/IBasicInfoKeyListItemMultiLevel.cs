using Types.KeyList;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Interface for IBasicInfoKeyListItemMultiLevel.
    /// </summary>
    public interface IBasicInfoKeyListItemMultiLevel : IBasicInfoListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the item type.
        /// </summary>
        KeyListItemType ItemType { get; set; }

        /// <summary>
        /// Gets or sets the amount of electronicKeys in this item.
        /// </summary>
        /// <value>electronicKeys amount in this group.</value>
        int NumElecKeys { get; set; }


    }
}
