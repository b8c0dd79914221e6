using Interfaces.Commands;
using Interfaces.UI.ElectronicProducts.Downloaders;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Holds parameters to expand/collapse node.
    /// </summary>
    public class CmdParamsDownloaderListChangeNodeState : ICmdParamsDownloaderListChangeNodeState
    {
        /// <summary>
        /// List and item are independent. Nothing here ties the item to membership in the list or
        /// requires either one to be set.
        /// </summary>
        private IDownloaderListItems _List;
        private IDownloaderListItem _Item;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsDownloaderListChangeNodeState() { }

        /// <summary>
        /// The downloaders list
        /// </summary>
        public IDownloaderListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// Current downloader list item
        /// </summary>
        public IDownloaderListItem DownloaderListItem
        {
            get => _Item;
            set => _Item = value;
        }
    }
}
