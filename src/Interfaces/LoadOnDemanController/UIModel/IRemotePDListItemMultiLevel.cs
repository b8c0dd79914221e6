using Interfaces.UI.RemotePD;
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Tree row for the remote PD list; its children are held in SubBufferItems, and only
    /// VisibleFrom to VisibleTo of them are shown.
    /// </summary>
    public interface IRemotePDListItemMultiLevel
    {
        /// <summary>
        /// Gets or sets the remote pd list item.
        /// </summary>
        IRemotePDListItem RemotePDListItem { get; set; }

        /// <summary>
        /// Buffer with all the remotePDItems 
        /// </summary>
        ILoadOnDemandControllerBufferItems<IRemotePDListItemMultiLevel> SubBufferItems { get; }

        /// <summary>
        /// Gets ot sets the begining of the visible range of elements
        /// </summary>
        int VisibleFrom { get; set; }

        /// <summary>
        /// Gets ot sets the endnd of the visible range of elements
        /// </summary>
        int VisibleTo { get; set; }

        /// <summary>
        /// Gets or sets the amount of remote pds in this item.
        /// </summary>
        /// <value>RemotePD amount in this group.</value>
        int NumRemotePDs { get; set; }


    }
}
