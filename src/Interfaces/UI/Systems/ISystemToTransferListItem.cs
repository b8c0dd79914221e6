/*
 * A transfer list row pairing a settable system with a transfer mark and the command and
 * parameters for marking it.
 */
using Interfaces.Entities.Systems;
using Interfaces.Commands;

namespace Interfaces.UI.Systems
{
    public interface ISystemToTransferListItem
    {
        ISystem Item { get; set; }

        bool MarkToTransfer { get; set; }

        ICommandBase CmdMarkToTransfer { get; set; }

        ICmdParamsMarkToTransfer CmdParamsMarkToTransfer { get; set; }
    }
}
