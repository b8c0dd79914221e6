/*
 * Bundles a downloader field identifier, its stored database value and the IDownloader it belongs
 * to, for a cancelled field update. Unlike the plain field cancel messages here, it also names the
 * owning entity, and every value stays writable.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Downloaders
{
    public class DownloaderFieldCancelUpdateMessage : IMessageBase
    {
        private int _IDField;
        private object _DBValue;
        /// <summary>
        /// Not a constructor parameter, so it is null until assigned through FrameworkElement.
        /// </summary>
        private object _FrameworkElement;
        private IDownloader _Downloader;

        public DownloaderFieldCancelUpdateMessage(int idField, object dbValue, IDownloader downloader)
        {
            _IDField = idField;
            _DBValue = dbValue;
            _Downloader = downloader;
        }

        #region public properties
        public IDownloader Downloader
        {
            get { return _Downloader; }
            set { _Downloader = value; }
        }

        public int IDField
        {
            get { return _IDField; }
            set { _IDField = value; }
        }

        public object DBValue
        {
            get { return _DBValue; }
            set { _DBValue = value; }
        }

        public object FrameworkElement
        {
            get { return _FrameworkElement; }
            set { _FrameworkElement = value; }
        }

        #endregion
    }
}
