using Types.ElectronicProducts.RemotePDList;
using Types.UI;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Grouping row for the remote PD list; NumRemotePDs holds how many remote PDs the group
    /// contains.
    /// </summary>
    public interface IBasicInfoRemotePDListItemMultiLevel : IBasicInfoListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the item type.
        /// </summary>
        RemotePDListItemType ItemType { get; set; }

        /// <summary>
        /// Gets or sets the amount of remote pds in this item.
        /// </summary>
        /// <value>RemotePD amount in this group.</value>
        int NumRemotePDs { get; set; }

    }
}
