using Interfaces.UI.ElectronicProducts.Downloaders;

namespace Commands.CmdParameters.Lists.DownloaderList
{
    /// <summary>
    /// Toggles a downloader; the list is passed along with the item because the item alone gives no
    /// access to the rest.
    /// </summary>
    public class CmdParamsEnableDisableDownloader
    {
        /// <summary>
        /// Untyped, so the handler must test its real type.
        /// </summary>
        private object _SelectedDownloader;
        private IDownloaderListItems _List;

        // ************************************************************************
        /// <summary>
        /// The downloader list is needed for retrieving the selected downloader list item objects.
        /// </summary>
        public IDownloaderListItems List
        {
            get { return _List; }
            set { _List = value; }
        }

        public object SelectedDownloader
        {
            get { return _SelectedDownloader; }
            set { _SelectedDownloader = value; }
        }
    }
}
