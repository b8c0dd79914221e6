using Interfaces.UI.ElectronicProducts.Downloaders;
using Types.ElectronicProducts.DownloaderList;
using Types.General;

namespace Commands.CmdParameters.Lists.DownloaderList
{
    /// <summary>
    /// Inputs for creating a downloader card, with the authorization rules from the base class.
    /// </summary>
    public class CmdParamsCreateDownloader : AuthorizableCmdParams
    {
        /// <summary>
        /// The downloader type to create
        /// </summary>
        public DownloaderListItemType ItemType { get; set; }

        /// <summary>
        /// The behaviour to show the card in
        /// </summary>
        public UIBehaviour Mode { get; set; }

        /// <summary>
        /// The list the downloader is from
        /// </summary>
        public IDownloaderListItems List { get; set; }

        /// <summary>
        /// The selected DownloaderListItem, this is used when adding a mapping
        /// </summary>
        public IDownloaderListItem CurrentDownloaderListItem { get; set; }
    }
}
