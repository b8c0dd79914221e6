/*
 * Parameter object holding the multi-level remote PD list item for a node-state change.
 */
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.Commands
{
    public interface ICmdParamsRemotePDListChangeNodeState
    {
        IRemotePDListItemMultiLevel RemotePDListItemMultiLevel { get; set; }
    }
}
