using System.ComponentModel;
using Conversions.ElectronicProducts.Downloaders;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Downloaders;
using Types.ElectronicProducts.DownloaderList;
using Types.UI;
using Utilities;

namespace UIModel.ElectronicProducts.Downloaders
{
    /// <summary>
    /// A downloader row of the downloader list, showing the downloader's values and relaying its
    /// changes.
    /// </summary>
    public class DownloaderListItem : PropertyChangedNotifierSource, IDownloaderListItem
    {
        private readonly IDownloader _Downloader;
        private ListNodeState _NodeState;

        public DownloaderListItem(IClassFactory classFactory, IDownloader downloader)
        {
            ItemType = DownloaderListConversions.DownloaderTypeToDownloaderListItemType(downloader.DownloaderType);
            _Downloader = downloader;
            _Downloader.OnChanged += OnSourceChanged;
        }

        /// <summary>
        /// A node of the list, with no downloader: it shows its type and starts closed.
        /// </summary>
        public DownloaderListItem(DownloaderListItemType nodeType)
        {
            ItemType = nodeType;
            _NodeState = ListNodeState.Closed;
        }

        public DownloaderListItemType ItemType { get; }

        public object Item => _Downloader;

        public int ID => _Downloader?.ID ?? 0;

        public string Name => _Downloader?.Name ?? ItemType.ToString();

        public string Notes => _Downloader?.Notes;

        public string Filename => _Downloader?.Filename;

        public bool Active => _Downloader?.Active ?? false;

        public bool Deleted => _Downloader?.Deleted ?? false;

        public bool Assigned => _Downloader?.Assigned ?? false;

        public IElectronicProductVersion Version => _Downloader?.Version;

        public IElectronicProductCreationInformation CreationInformation => _Downloader?.CreationInformation;

        public IElectronicProductVersion VersionInformation => _Downloader?.Version;

        public ListNodeState NodeState
        {
            get { return _NodeState; }
            set
            {
                _NodeState = value;
                Changed(nameof(NodeState));
            }
        }

        public ICommandBase CmdChangeNodeState { get; set; }

        public ICmdParamsDownloaderListChangeNodeState CmdParamsChangeNodeState { get; set; }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            // The downloader's property names match this row's, so they are passed on as they are.
            Changed(e.PropertyName);
            Changed(nameof(Item));
        }
    }
}
