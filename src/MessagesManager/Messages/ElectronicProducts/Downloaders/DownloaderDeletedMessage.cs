/*
 * Carries the deleted IDownloader itself, not a list item; the constructor stores it, and the
 * Downloader property can replace it.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Downloaders
{
    public class DownloaderDeletedMessage : IMessageBase
    {
        private IDownloader _Downloader;

        public IDownloader Downloader { get => _Downloader; set => _Downloader = value; }

        public DownloaderDeletedMessage(IDownloader downloader)
        {
            _Downloader = downloader;
        }
    }
}
