/*
 * Parameter object naming a PD list and the PD list item whose node state changes.
 */
using Interfaces.UI.PDList;

namespace Interfaces.Commands
{
    public interface ICmdParamsPDListChangeNodeState
    {
        IPDListItems List { get; set; }
        IPDListItem PDListItem { get; set; }
    }
}
