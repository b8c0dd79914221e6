/*
 * Announces a newly created IDownloader by carrying its reference. The reference is fixed at
 * construction and readable only through the Downloader property.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Downloaders
{
    public class DownloaderCreatedMessage : IMessageBase
    {
        private IDownloader _Downloader;

        public DownloaderCreatedMessage(IDownloader downloader)
        {
            _Downloader = downloader;
        }

        #region public properties

        public IDownloader Downloader
        {
            get { return _Downloader; }
        }

        #endregion
    }
}
