/*
 * Wraps a key-list item for a multi-level view, pairing it with its own sub-buffer of child
 * entries and a visible key range. Each setter stores the value and then calls the inherited
 * Changed with the property's name. The sub-buffer is built in the constructor from the supplied
 * class factory, and the getter rebuilds it from the same factory whenever the field is null.
 * ClassFactory has no setter, so it stays fixed after construction.
 */
namespace LoadOnDemandControllers.UIModel.KeyList
{
    #region Using Directives

    using Interfaces.ClassFactory;
    using Interfaces.LoadOnDemanController;
    using Interfaces.LoadOnDemanController.UIModel;
    using Interfaces.UI.KeyList;
    using Utilities;

    #endregion

    public class KeyListItemMultiLevel: PropertyChangedNotifierSource, IKeyListItemMultiLevel
    {
        #region Atributes

        private IClassFactory _ClassFactory;
        private ILoadOnDemandControllerBufferItems<IKeyListItemMultiLevel> _SubBufferItems;
        private IKeyListItem _KeyListItem;
        private int _KeyVisibleFrom;
        private int _KeyVisibleTo;
        #endregion

        #region Public Constructors

        public KeyListItemMultiLevel(IClassFactory classFactory, IKeyListItem item)
        {
            _ClassFactory = classFactory;
            _KeyListItem = item;
            // _ClassFactory must be assigned first, because the ClassFactory property read here
            // returns that field. Reversing the order would give the buffer a null factory.
            _SubBufferItems = new LoadOnDemandControllerBufferItems<IKeyListItemMultiLevel>(ClassFactory);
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

        public IKeyListItem KeyListItem
        {
            get
            {
                return _KeyListItem;
            }
            set
            {
                _KeyListItem = value;
                Changed("KeyListItem");
            }
        }

        /// <summary>
        /// Setting null raises Changed, but the next read hands back a fresh, empty buffer built
        /// from ClassFactory.
        /// </summary>
        public ILoadOnDemandControllerBufferItems<IKeyListItemMultiLevel> SubBufferItems
        {
            get
            {
                if (_SubBufferItems == null)
                {
                    _SubBufferItems = new LoadOnDemandControllerBufferItems<IKeyListItemMultiLevel>(ClassFactory);
                }
                return _SubBufferItems;
            }
            set
            {
                _SubBufferItems = value;
                Changed("SubBufferItems");
            }
        }

        /// <summary>
        /// KeyVisibleFrom and KeyVisibleTo are stored without range checks, and Changed fires on
        /// every set, even when the value is unchanged.
        /// </summary>
        public int KeyVisibleFrom
        {
            get
            {
                return _KeyVisibleFrom;
            }
            set
            {
                _KeyVisibleFrom = value;
                Changed("KeyVisibleFrom");
            }
        }

        public int KeyVisibleTo
        {
            get
            {
                return _KeyVisibleTo;
            }
            set
            {
                _KeyVisibleTo = value;
                Changed("KeyVisibleTo");
            }
        }

        #endregion
    }
}
