using Interfaces.UI.ElectronicProducts.Firmwares;

namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsDeleteSelectedFirmware : AuthorizableCmdParams
    {
        /// <summary>
        /// Selected firmware to delete
        /// </summary>
        public IFirmwareListItem SelectedFirmware { get; set; }
    }
}
