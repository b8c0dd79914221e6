using Interfaces.UI.ElectronicProducts.Firmwares;

namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsEnableDisableFirmware
    {
        /// <summary>
        /// The selection is typed object, and List can also be null.
        /// </summary>
        private object _SelectedFirmware;
        private IFirmwareListItems _List;

        /// <summary>
        /// List of firmwares, 
        /// </summary>
        /// <remarks>May be null!!!</remarks>
        public IFirmwareListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// The Firmware to show or hide
        /// </summary>
        public object SelectedFirmware
        {
            get => _SelectedFirmware;
            set => _SelectedFirmware = value;
        }
    }
}
