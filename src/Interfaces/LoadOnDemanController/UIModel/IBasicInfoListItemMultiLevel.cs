using Types.UI;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Interface for a IBasicInfoListItemMultiLevel.
    /// </summary>
    public interface IBasicInfoListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the item ID.
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Gets or sets the node state.
        /// </summary>
        ListNodeState NodeState { get; set; }

        /// <summary>
        /// Gets or sets the Buffer info
        /// </summary>
        ILoadOnDemandBufferInfo BufferInfo { get; set; }

    }
}
