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

        public DownloaderListItemType ItemType { get; }

        public object Item => _Downloader;

        public int ID => _Downloader.ID;

        public string Name => _Downloader.Name;

        public string Notes => _Downloader.Notes;

        public string Filename => _Downloader.Filename;

        public bool Active => _Downloader.Active;

        public bool Deleted => _Downloader.Deleted;

        public bool Assigned => _Downloader.Assigned;

        public IElectronicProductVersion Version => _Downloader.Version;

        public IElectronicProductCreationInformation CreationInformation => _Downloader.CreationInformation;

        public IElectronicProductVersion VersionInformation => _Downloader.Version;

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
