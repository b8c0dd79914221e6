using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Actions.ElectronicProducts.Downloaders;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services;
using Interfaces.UI.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using Types.ElectronicProducts.DownloaderList;
using Types.UI;

namespace Actions.ElectronicProducts.Downloaders
{
    /// <summary>
    /// The downloader list: a node opens with the downloaders under it and closes without them;
    /// the selected downloaders are deleted, enabled or disabled.
    /// </summary>
    public class DownloaderListActions : ViewActionsBase, IDownloaderListActions
    {
        public DownloaderListActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        private IDownloadersService DownloadersService => GetService<IDownloadersService>();

        public async Task DeleteSelectedDownloadersAsync(IDownloader downloader)
        {
            await DownloadersService.DeleteDownloaderAsync(downloader.ID);
            MessageManager.Send(new DownloaderDeletedMessage(downloader));
        }

        /// <summary>
        /// Each selected downloader turns from active to inactive or back; the selection holds the
        /// downloaders themselves, as the list hands them to its commands.
        /// </summary>
        public async Task EnableDisableDownloadersAsync(IDownloaderListItems list, ObservableCollection<object> selectedDownloaders)
        {
            foreach (IDownloader selected in selectedDownloaders.OfType<IDownloader>().ToList())
            {
                IDownloader downloader = DownloadersService.GetDownloaderByID(selected.ID);
                downloader.Active = !downloader.Active;
                await DownloadersService.UpdateDownloaderAsync(downloader);
                MessageManager.Send(new DownloaderChangedMessage(downloader));
            }
        }

        /// <summary>
        /// A range the service could not read (its error already shown) leaves the node closed.
        /// </summary>
        public Task OpenNode(IDownloaderListItems list, IDownloaderListItem downloaderListItem)
        {
            IDownloadersRangeInformation range = DownloadersService.GetDownloadersRange(1, 1);
            range = range == null ? null : DownloadersService.GetDownloadersRange(1, range.TotalDownloaders);
            if (range == null)
            {
                return Task.CompletedTask;
            }

            int position = list.FindItemPosition(downloaderListItem);
            foreach (IDownloader downloader in range.Downloaders)
            {
                list.InsertDownloader(++position, downloader);
            }

            downloaderListItem.NodeState = ListNodeState.Opened;
            return Task.CompletedTask;
        }

        /// <summary>
        /// The rows after the node, up to the next node, are removed.
        /// </summary>
        public void CloseNode(IDownloaderListItems list, IDownloaderListItem downloaderListItem)
        {
            int position = list.FindItemPosition(downloaderListItem) + 1;
            while (position < list.Data.Count && !IsNode(list.Get(position).ItemType))
            {
                list.RemoveItem(position);
            }

            downloaderListItem.NodeState = ListNodeState.Closed;
        }

        private static bool IsNode(DownloaderListItemType itemType)
        {
            return itemType == DownloaderListItemType.NodeASIC1 || itemType == DownloaderListItemType.NodeASIC2
                || itemType == DownloaderListItemType.AllDownloaders || itemType == DownloaderListItemType.Category;
        }
    }
}
