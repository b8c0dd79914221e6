using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Firmwares;

namespace Commands.CmdParameters.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateOrCreateFirmware
    {
        /// <summary>
        /// All references start null, and none is validated when it is assigned.
        /// </summary>
        private IFirmware _Firmware;
        private Types.General.UIBehaviour _Mode;
        private IFirmwareListItems _List;
        private IFirmwareListItem _CurrentFirmwareListItem;
        /// <summary>
        /// The array is shared with the caller by reference and is not copied.
        /// </summary>
        private byte[] _BinaryData;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateOrCreateFirmware() { }

        /// <summary>
        /// Current Firmware to update
        /// </summary>
        public IFirmware Firmware
        {
            get => _Firmware;
            set => _Firmware = value;
        }

        /// <summary>
        /// List of firmwares
        /// </summary>
        public IFirmwareListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// The current FirmwareListItem
        /// </summary>
        public IFirmwareListItem CurrentFirmwareListItem
        {
            get => _CurrentFirmwareListItem;
            set => _CurrentFirmwareListItem = value;
        }


        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            get => _Mode;
            set => _Mode = value;
        }

        /// <summary>
        /// Binary data associated to the Firmware
        /// </summary>
        public byte[] BinaryData
        {
            get => _BinaryData;
            set => _BinaryData = value;
        }
    }
}
