/*
 * Parameters for a CLIQ key list node change: the item typed as object, and an observable
 * collection of ints named ElecKeyUnselectedToProgram.
 */
using System.Collections.ObjectModel;

namespace Interfaces.Commands
{
    public interface ICmdParamsKeyListChangeCLIQNodeState
    {
        object KeyListItemMultiLevel { get; set; }
        ObservableCollection<int> ElecKeyUnselectedToProgram { get; set; }
    }
}
