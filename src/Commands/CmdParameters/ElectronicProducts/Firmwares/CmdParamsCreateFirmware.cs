using Interfaces.Commands;
using Interfaces.UI.ElectronicProducts.Firmwares;
using Types.ElectronicProducts.Firmwares;

namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCreateFirmware : AuthorizableCmdParams, ICmdParamsFirmwareListCreateFirmware
    {
        /// <summary>
        /// Firmware type to create
        /// </summary>
        public FirmwareListItemType ItemType { get; set; }
        /// <summary>
        /// Selected Item
        /// </summary>
        public object SelectedItem { get; set; }
        /// <summary>
        /// Create or Edit mode
        /// </summary>
        public Types.General.UIBehaviour Mode { get; set; }
        /// <summary>
        /// Firmware List
        /// </summary>
        public IFirmwareListItems List { get; set; }
        /// <summary>
        /// Current Firmware list Item
        /// </summary>
        public IFirmwareListItem CurrentFirmwareListItem { get; set; } 
    }
}
