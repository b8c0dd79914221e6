using Interfaces.Commands;
using Interfaces.LoadOnDemanController.UIModel;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Holds parameters to expand/collapse node.
    /// </summary>
    public class CmdParamsBootloaderListChangeNodeState : ICmdParamsBootloaderListChangeNodeState
    {
        /// <summary>
        /// The only state this parameter carries is the node. A null node reaches the command
        /// unchanged.
        /// </summary>
        private IBootloaderListItemMultiLevel _BootloaderListItemMultiLevel;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsBootloaderListChangeNodeState() { }
        /// <summary>
        /// Multi-level node associated to the current type
        /// </summary>
        public IBootloaderListItemMultiLevel BootloaderListItemMultiLevel
        {
            get => _BootloaderListItemMultiLevel;
            set => _BootloaderListItemMultiLevel = value;
        }
    }
}
