using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Bootloaders;

namespace Commands.CmdParameters.Lists.BootloaderList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateOrCreateBootloader
    {
        /// <summary>
        /// Same shape as the downloader variant. All references start null and none is checked on
        /// assignment.
        /// </summary>
        private IBootloader _Bootloader;
        private Types.General.UIBehaviour _Mode;
        private IBootloaderListItems _List;
        private IBootloaderListItem _CurrentBootloaderListItem;
        /// <summary>
        /// The array is stored by reference. The same buffer is shared with the caller and is not
        /// copied.
        /// </summary>
        private byte[] _BinaryData;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateOrCreateBootloader()
        { }

        /// <summary>
        /// Current bootloader to update
        /// </summary>
        public IBootloader Bootloader
        {
            get => _Bootloader;
            set => _Bootloader = value;
        }

        /// <summary>
        /// List of bootloaders
        /// </summary>
        public IBootloaderListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// The current BootloaderListItem
        /// </summary>
        public IBootloaderListItem CurrentBootloaderListItem
        {
            get => _CurrentBootloaderListItem;
            set => _CurrentBootloaderListItem = value;
        }


        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            // If Mode is never set, it reads as the enum's default member.
            get => _Mode;
            set => _Mode = value;
        }

        /// <summary>
        /// Binary data associated to the bootloader
        /// </summary>
        public byte[] BinaryData
        {
            get => _BinaryData;
            set => _BinaryData = value;
        }
    }
}
