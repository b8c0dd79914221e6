/*
 * Parameter object for a bootloader list node-state change, holding the multi-level bootloader
 * item.
 */
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.Commands
{
    public interface ICmdParamsBootloaderListChangeNodeState
    {
        IBootloaderListItemMultiLevel BootloaderListItemMultiLevel { get; set; }
    }
}
