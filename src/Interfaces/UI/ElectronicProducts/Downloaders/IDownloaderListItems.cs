/*
 * A downloader list on IBaseListItems whose rows sit in an observable collection. AddNode takes a
 * DownloaderListItemType and returns a row, while downloaders are inserted at an explicit
 * position. GetASIC2DownloaderInsertPosition returns such a position for a selected row.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.Lists;
using System.Collections.ObjectModel;
using Types.ElectronicProducts.DownloaderList;

namespace Interfaces.UI.ElectronicProducts.Downloaders
{
    public interface IDownloaderListItems : IBaseListItems
    {
        ObservableCollection<IDownloaderListItem> Data { get; }

        IDownloaderListItem AddNode(DownloaderListItemType itemType);

        IDownloaderListItem InsertDownloader(int position, IDownloader downloader);

        int FindItemPosition(IDownloaderListItem DownloaderListItem);

        int GetASIC2DownloaderInsertPosition(IDownloaderListItem selectedItem);

        IDownloaderListItem Get(int index);

        IDownloaderListItem GetASIC2DownloaderListItem(IDownloader downloader);

        void RemoveItem(int index);

        void RemoveItem(IDownloaderListItem item);
    }
}
