/*
 * Builds the parameter for a downloader card and records the frame type it is opened from. Two
 * constructors generate a new downloader entity through the class factory; only the list
 * constructor sets its DownloaderType. The third wraps an existing downloader. In every
 * constructor the behaviour stored is the one the caller passes.
 */
namespace ParametersManager.Parameters.ElectronicProducts
{
    using ParametersManager.Parameters.Base;
    using Interfaces.Entities.ElectronicProducts;
    using Types.General;
    using Interfaces.ClassFactory;
    using Interfaces.LoadOnDemanController.UIModel;
    using Interfaces.UI.ElectronicProducts.Downloaders;
    using Types.Views;
    using Conversions.ElectronicProducts.Downloaders;

    public class ShowDownloaderCardParameter : BaseParameter
    {
        private IClassFactory _ClassFactory;
        private IDownloader _Downloader;
        private UIBehaviour _Behaviour;
        private IDownloaderListItems _List;
        private IDownloaderListItem _CurrentItem;
        private FrameType _ShowFromFrameType;

        /// <summary>
        /// currentItem must be non-null, since its ItemType sets the new downloader's type.
        /// </summary>
        public ShowDownloaderCardParameter(IClassFactory classFactory, 
            IDownloaderListItems list, IDownloaderListItem currentItem, 
            UIBehaviour behaviour, FrameType showFromFrameType)
        {
            _ClassFactory = classFactory;
            _Downloader = ClassFactory.Entities.GenerateEntity<IDownloader>();
            _Downloader.DownloaderType = DownloaderListConversions.DownloaderListItemTypeToDownloaderType(currentItem.ItemType);
            _Behaviour = UIBehaviour.Add;
            _CurrentItem = currentItem;
            // This assignment replaces the Add set two lines above, so the caller's behaviour is
            // the value kept.
            _Behaviour = behaviour;
            _List = list;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// Generates a downloader without setting DownloaderType, and leaves List and CurrentItem
        /// null.
        /// </summary>
        public ShowDownloaderCardParameter(IClassFactory classFactory, 
            UIBehaviour behaviour, FrameType showFromFrameType)
        {
            _ClassFactory = classFactory;
            _Downloader = ClassFactory.Entities.GenerateEntity<IDownloader>();
            _Behaviour = behaviour;
            _ShowFromFrameType = showFromFrameType;
        }

        /// <summary>
        /// Wraps an existing downloader; ClassFactory, List and CurrentItem stay null.
        /// </summary>
        public ShowDownloaderCardParameter(IDownloader downloader,
            UIBehaviour behaviour, FrameType showFromFrameType)
        {
            _Downloader = downloader;
            _Behaviour = behaviour;
            _ShowFromFrameType = showFromFrameType;
        }

        public IDownloaderListItems List
        {
            get => _List;

            set => _List = value;
        }
        public IDownloaderListItem CurrentItem
        {
            get => _CurrentItem;

            set => _CurrentItem = value;
        }
        public IClassFactory ClassFactory => _ClassFactory;
        public IDownloader Downloader => _Downloader;
        public UIBehaviour Behaviour => _Behaviour;
        public FrameType ShowFromFrameType => _ShowFromFrameType;
    }
}
