using Interfaces.UI.ElectronicProducts.Firmwares;

namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCloneFirmware
    {
        /// <summary>
        /// The selection is held as object. Its type is not checked when it is assigned.
        /// </summary>
        private object _SelectedFirmware;
        private IFirmwareListItems _List;

        /// <summary>
        /// List of firmwares
        /// </summary>
        /// <remarks>May be null!!!</remarks>
        public IFirmwareListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// The Firmware to clone
        /// </summary>
        public object SelectedFirmware
        {
            get => _SelectedFirmware;
            set => _SelectedFirmware = value;
        }
    }
}
