/*
 * Parameter object holding the multi-level firmware list item for a node-state change.
 */
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.Commands
{
    public interface ICmdParamsFirmwareListChangeNodeState
    {
        IFirmwareListItemMultiLevel FirmwareListItemMultiLevel { get; set; }
    }
}
