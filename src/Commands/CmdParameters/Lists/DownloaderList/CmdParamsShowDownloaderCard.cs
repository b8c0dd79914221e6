using System.Collections.ObjectModel;
using Interfaces.UI.ElectronicProducts.Downloaders;
using Types.ElectronicProducts.DownloaderList;
using Types.General;
using Types.Views;

namespace Commands.CmdParameters.Lists.DownloaderList
{
    /// <summary>
    /// Opens a downloader card. ItemType picks the card layout, Mode picks edit or read-only, and
    /// ShowFromFrameType says where to return.
    /// </summary>
    public class CmdParamsShowDownloaderCard
    {
        private DownloaderListItemType _ItemType;
        /// <summary>
        /// Typed only as object; GetItem casts it, so it must match ItemType.
        /// </summary>
        private object _Downloader;
        /// <summary>
        /// Null when a downloader is being created, since a selection exists only when viewing
        /// details.
        /// </summary>
        private ObservableCollection<object> _SelectedItems;
        private UIBehaviour _Mode;
        /// <summary>
        /// Kept apart from Downloader so the card can refer back to its list row.
        /// </summary>
        private IDownloaderListItem _CurrentDownloaderListItem;
        /// <summary>
        /// Used to send next, previous and close back to the calling frame.
        /// </summary>
        private FrameType _ShowFromFrameType;

        /// <summary>
        /// The card type for the downloader
        /// </summary>
        public DownloaderListItemType ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }

        /// <summary>
        /// The downloader object being passed into the show card
        /// </summary>
        public object Downloader
        {
            get { return _Downloader; }
            set { _Downloader = value; }
        }

        /// <summary>
        /// The selected downloader items where the show card is called from
        ///  Used only when viewing the details of a downloader
        /// </summary>
        public ObservableCollection<object> SelectedItems
        {
            get { return _SelectedItems; }
            set { _SelectedItems = value; }
        }

        /// <summary>
        /// The UIBehaviour this card is in, using view details we show controls as readonly
        /// </summary>
        public UIBehaviour Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// The IDownloaderListItem currently being shown in the card view
        /// </summary>
        public IDownloaderListItem CurrentDownloaderListItem
        {
            get { return _CurrentDownloaderListItem; }
            set { _CurrentDownloaderListItem = value; }
        }

        /// <summary>
        /// The FrameType the card is called from
        /// </summary>
        public FrameType ShowFromFrameType
        {
            get { return _ShowFromFrameType; }
            set { _ShowFromFrameType = value; }
        }

        /// <summary>
        /// Utility method to do less casting
        /// </summary>
        /// <typeparam name="T">generic type T of the method</typeparam>
        /// <returns>generic type T</returns>
        public T GetItem<T>()
        {
            // A direct cast: it throws InvalidCastException on a type mismatch, and for a value
            // type T when Downloader is null.
            return (T) _Downloader;
        }
    }
}
