using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Downloaders;

namespace Commands.CmdParameters.Lists.DownloaderList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateOrCreateDownloader
    {
        /// <summary>
        /// Plain holder for the update-or-create downloader command. Nothing is validated here, so
        /// every property starts as null (or the default Mode) until the caller sets it.
        /// </summary>
        private IDownloader _Downloader;
        private Types.General.UIBehaviour _Mode;
        private IDownloaderListItems _List;
        private IDownloaderListItem _CurrentDownloaderListItem;
        /// <summary>
        /// The array is held by reference, not copied. Changes the caller makes to it after setting
        /// it are seen by whoever reads BinaryData.
        /// </summary>
        private byte[] _BinaryData;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateOrCreateDownloader()
        { }

        /// <summary>
        /// Current downloader to update
        /// </summary>
        public IDownloader Downloader
        {
            get => _Downloader;
            set => _Downloader = value;
        }

        /// <summary>
        /// List of downloaders
        /// </summary>
        public IDownloaderListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// The current Downloader List Item
        /// </summary>
        public IDownloaderListItem CurrentDownloaderListItem
        {
            get => _CurrentDownloaderListItem;
            set => _CurrentDownloaderListItem = value;
        }


        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            // Mode is a value type, so an instance that never sets it carries the enum's default
            // member, not "unset".
            get => _Mode;
            set => _Mode = value;
        }

        /// <summary>
        /// Binary data associated to the downloader
        /// </summary>
        public byte[] BinaryData
        {
            get => _BinaryData;
            set => _BinaryData = value;
        }
    }
}
