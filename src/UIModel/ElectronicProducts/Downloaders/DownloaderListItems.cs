using System.Collections.ObjectModel;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Downloaders;
using Types.ElectronicProducts.DownloaderList;
using UIModel.Lists;

namespace UIModel.ElectronicProducts.Downloaders
{
    /// <summary>
    /// The rows of the downloader list: nodes, and the downloaders opened under them. Positions
    /// are indexes from 0, as the downloader list actions count them.
    /// </summary>
    public class DownloaderListItems : BaseListItems, IDownloaderListItems
    {
        private readonly IClassFactory _ClassFactory;

        public DownloaderListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        public ObservableCollection<IDownloaderListItem> Data { get; } = new ObservableCollection<IDownloaderListItem>();

        public IDownloaderListItem AddNode(DownloaderListItemType itemType)
        {
            var node = new DownloaderListItem(itemType);
            Data.Add(node);
            return node;
        }

        public IDownloaderListItem InsertDownloader(int position, IDownloader downloader)
        {
            var item = new DownloaderListItem(_ClassFactory, downloader);
            Data.Insert(position, item);
            return item;
        }

        public int FindItemPosition(IDownloaderListItem DownloaderListItem) => Data.IndexOf(DownloaderListItem);

        /// <summary>
        /// A new ASIC2 downloader goes after the selected row, or at the end.
        /// </summary>
        public int GetASIC2DownloaderInsertPosition(IDownloaderListItem selectedItem) => selectedItem == null ? Data.Count : FindItemPosition(selectedItem) + 1;

        public IDownloaderListItem Get(int index) => Data[index];

        public IDownloaderListItem GetASIC2DownloaderListItem(IDownloader downloader) => Data.FirstOrDefault(i => i.Item != null && ((IDownloader)i.Item).ID == downloader.ID);

        public void RemoveItem(int index) => Data.RemoveAt(index);

        public void RemoveItem(IDownloaderListItem item) => Data.Remove(item);
    }
}
