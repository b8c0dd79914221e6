using Interfaces.Commands;
using Interfaces.LoadOnDemanController.UIModel;


namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Holds parameters to expand/collapse node.
    /// </summary>
    public class CmdParamsFirmwareListChangeNodeState : ICmdParamsFirmwareListChangeNodeState
    {
        /// <summary>
        /// The node is the only state carried, and a null node is passed on as it is.
        /// </summary>
        private IFirmwareListItemMultiLevel _FirmwareListItemMultiLevel;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsFirmwareListChangeNodeState() { }
 
        /// <summary>
        /// Multi-level node associated to the current device
        /// </summary>
        public IFirmwareListItemMultiLevel FirmwareListItemMultiLevel
        {
            get => _FirmwareListItemMultiLevel;
            set => _FirmwareListItemMultiLevel = value;
        }
    }
}
