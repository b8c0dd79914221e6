using Interfaces.UI.KeyList;
using Interfaces.LoadOnDemanController;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Wrapper for a treeList element
    /// </summary>
    public interface IKeyListItemMultiLevel 
    {
        /// <summary>
        /// Gets or sets the key list item.
        /// </summary>
        IKeyListItem KeyListItem { get; set; }

        /// <summary>
        /// Buffer with all the keyElecItems 
        /// </summary>
        ILoadOnDemandControllerBufferItems<IKeyListItemMultiLevel> SubBufferItems { get; set; }

        /// <summary>
        /// Gets ot sets the begining of the visible range of elements
        /// </summary>
        int KeyVisibleFrom { get; set; }

        /// <summary>
        /// Gets ot sets the endnd of the visible range of elements
        /// </summary>
        int KeyVisibleTo { get; set; }

    }
}
