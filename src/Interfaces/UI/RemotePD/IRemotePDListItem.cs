/*
 * A remote PD list row with read-only type, item, ID, name and notes. It has a settable node
 * state, a settable selection flag, a read-only AllowToProgram and a settable CanMarkToProgram.
 * Command and parameter pairs change the node state, create a remote PD and show an
 * expand-elements card.
 */
using Interfaces.Commands;
using Types.ElectronicProducts.RemotePDList;
using Types.UI;

namespace Interfaces.UI.RemotePD
{
    public interface IRemotePDListItem
    {
        RemotePDListItemType ItemType { get; }

        object Item { get; }

        int ID { get; }

        string Name { get; }

        string Notes { get; }

        ListNodeState NodeState { get; set; }

        bool SelectedToProgram { get; set; }

        bool AllowToProgram { get; }

        bool CanMarkToProgram { get; set; }

        ICommandBase CmdChangeNodeState { get; set; }

        ICmdParamsRemotePDListChangeNodeState CmdParamsChangeNodeState { get; set; }

        ICommandBase CmdCreateRemotePD { get; set; }

        ICmdParamsCreateRemotePDListItem CmdParamsCreateRemotePDListItem { get; set; }

        ICommandBase CmdShowExpandElementsCard { get; set; }

        ICmdParamsShowExpandElements CmdParamsShowExpandRemotePDElements { get; set; }
    }
}
