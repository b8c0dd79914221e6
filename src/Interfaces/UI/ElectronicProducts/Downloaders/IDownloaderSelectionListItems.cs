/*
 * A selection list of downloader rows held in an observable collection. AddDownloader takes no
 * position, and rows are located or removed by index or by row.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.Lists;
using System.Collections.ObjectModel;

namespace Interfaces.UI.ElectronicProducts.Downloaders
{
    public interface IDownloaderSelectionListItems : IBaseListItems
    {
        ObservableCollection<IDownloaderListItem> Data { get; }

        void AddDownloader(IDownloader downloader);

        int FindItemPosition(IDownloaderListItem downloaderListItem);

        IDownloaderListItem Get(int index);

        void RemoveItem(int index);

        void RemoveItem(IDownloaderListItem item);
    }
}
