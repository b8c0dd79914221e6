/*
 * Parameter object naming a key list and the key list item whose node state changes.
 */
using Interfaces.UI.KeyList;

namespace Interfaces.Commands
{
    public interface ICmdParamsChangeSystemNodeState
    {
        IKeyListItems List { get; set; }
        IKeyListItem KeyListItem { get; set; }
    }
}
