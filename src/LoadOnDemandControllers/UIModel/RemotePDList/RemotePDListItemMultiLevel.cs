/*
 * Wraps a remote-PD list item for a multi-level view with its own sub-buffer of child entries, a
 * visible range and a remote-PD count. Each setter stores the value and then calls the inherited
 * Changed with the property's name. The sub-buffer is built in the constructor from the supplied
 * class factory. Unlike KeyListItemMultiLevel, it has no setter, and the getter rebuilds it from
 * the same factory only if the field is null. ClassFactory cannot change after construction.
 */
namespace LoadOnDemandControllers.UIModel.RemotePDList
{
    #region Using Directives

    using Interfaces.ClassFactory;
    using Interfaces.LoadOnDemanController;
    using Interfaces.LoadOnDemanController.UIModel;
    using Interfaces.UI.RemotePD;
    using Utilities;
    #endregion

    public class RemotePDListItemMultiLevel: PropertyChangedNotifierSource, IRemotePDListItemMultiLevel
    {
        #region Members

        private IClassFactory _ClassFactory;
        private IRemotePDListItem _RemotePDListItem;
        private ILoadOnDemandControllerBufferItems<IRemotePDListItemMultiLevel> _SubBufferItems;
        private int _VisibleFrom;
        private int _VisibleTo;
        private int _NumRemotePDs;

        #endregion

        #region Public Constructors

        public RemotePDListItemMultiLevel(IClassFactory classFactory, IRemotePDListItem item)
        {
            _ClassFactory = classFactory;
            _RemotePDListItem = item;
            // _ClassFactory is assigned first because ClassFactory, read here, returns that field.
            // Swapping the two lines would hand the buffer a null factory.
            _SubBufferItems = new LoadOnDemandControllerBufferItems<IRemotePDListItemMultiLevel>(ClassFactory);
        }
     
        #endregion

        #region Public Properties

        public IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        public IRemotePDListItem RemotePDListItem
        {
            get
            {
                return _RemotePDListItem;
            }
            set
            {
                _RemotePDListItem = value;
                Changed("RemotePDListItem");
            }
        }

        /// <summary>
        /// With no setter, callers cannot replace the buffer. The lazy branch therefore runs only
        /// if the field is null after construction.
        /// </summary>
        public ILoadOnDemandControllerBufferItems<IRemotePDListItemMultiLevel> SubBufferItems
        {
            get
            {
                if (_SubBufferItems == null)
                {
                    _SubBufferItems = new LoadOnDemandControllerBufferItems<IRemotePDListItemMultiLevel>(ClassFactory);
                }
                return _SubBufferItems;
            }
        }

        /// <summary>
        /// VisibleFrom and VisibleTo are stored without range checks, and Changed fires on every
        /// set, even when the value is the same.
        /// </summary>
        public int VisibleFrom
        {
            get
            {
                return _VisibleFrom;
            }
            set
            {
                _VisibleFrom = value;
                Changed("VisibleFrom");
            }
        }

        public int VisibleTo
        {
            get
            {
                return _VisibleTo;
            }
            set
            {
                _VisibleTo = value;
                Changed("VisibleTo");
            }
        }

        /// <summary>
        /// Set independently of the sub-buffer. Nothing here keeps it equal to the number of
        /// entries in SubBufferItems.
        /// </summary>
        public int NumRemotePDs
        {
            get
            {
                return _NumRemotePDs;
            }
            set
            {
                _NumRemotePDs = value;
                Changed("NumRemotePDs");
            }
        }

        #endregion
    }
}
