using Interfaces.Commands;
using System.Collections.ObjectModel;


namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Holds parameters to expand/collapse node.
    /// This parameter is a pair of {multi-level node and the list of ElecKeys (node.Leaves) associated to it.
    /// </summary>
    public class CmdParamsKeyListChangeCLIQNodeState : ICmdParamsKeyListChangeCLIQNodeState
    {
        /// <summary>
        /// The collection holds int codes and is stored by reference. When it is null, this class
        /// gives no meaning for "none unselected" versus "all".
        /// </summary>
        private ObservableCollection<int> _ElecKeyUnselectedToProgram;
        private object _KeyListItemMultiLevel;
        /// <summary>
        /// The codes of unselected ElKeys.
        /// These elKey won't be programmed (just showed in the preview).
        /// </summary>
        public ObservableCollection<int> ElecKeyUnselectedToProgram
        {
            get => _ElecKeyUnselectedToProgram;
            set => _ElecKeyUnselectedToProgram = value;
        }

        /// <summary>
        /// Multi-level node associated to the current device
        /// </summary>
        public object KeyListItemMultiLevel
        {
            // The property is typed object, so the node is not type-checked when it is assigned.
            get => _KeyListItemMultiLevel;
            set => _KeyListItemMultiLevel = value;
        }
    }
}
