using Interfaces.UI.ElectronicProducts.Downloaders;

namespace Commands.CmdParameters.ElectronicProducts.Downlaoders
{
    public class CmdParamsCloneDownloader
    {
        /// <summary>
        /// The selection is held as object, and List may also be null.
        /// </summary>
        private object _SelectedDownloader;
        private IDownloaderListItems _List;

        /// <summary>
        /// List of Downloaders
        /// </summary>
        /// <remarks>May be null!!!</remarks>
        public IDownloaderListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// The Downloader to clone
        /// </summary>
        public object SelectedDownloader
        {
            get => _SelectedDownloader;
            set => _SelectedDownloader = value;
        }
    }
}
