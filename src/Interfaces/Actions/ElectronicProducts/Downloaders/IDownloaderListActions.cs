/*
 * Declares list-level downloader actions: deletion, toggling enabled state for a selection passed
 * as an ObservableCollection of object, and opening or closing tree nodes.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Downloaders;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Interfaces.Actions.ElectronicProducts.Downloaders
{
    public interface IDownloaderListActions
    {
        Task DeleteSelectedDownloadersAsync(IDownloader downloader);
        Task EnableDisableDownloadersAsync(IDownloaderListItems list, ObservableCollection<object> selectedDownloaders);
        /// <summary>
        /// Opening a node returns a task, while closing one is synchronous.
        /// </summary>
        Task OpenNode(IDownloaderListItems list, IDownloaderListItem downloaderListItem);
        void CloseNode(IDownloaderListItems list, IDownloaderListItem downloaderListItem);
    }
}
