/*
 * Pairs an IDownloader with a UIBehaviour mode; both come from the constructor, stay settable
 * afterwards, and the constructor validates neither.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.ElectronicProducts.Downloaders
{
    public class ShowSimpleDownloaderCardInListMessage : IMessageBase
    {
        private IDownloader _Downloader;
        private UIBehaviour _Mode;

        public IDownloader Downloader { get => _Downloader; set => _Downloader = value; }
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }

        public ShowSimpleDownloaderCardInListMessage(IDownloader downloader, UIBehaviour mode)
        {
            _Downloader = downloader;
            _Mode = mode;
        }
    }
}
