/*
 * Holds the bookkeeping for one node of a multi-level key list: item type, id, node state,
 * electronic-key count, a visible range and a buffer-window descriptor. BufferInfo is built lazily
 * on first read, which lets the full constructor set the window's top, bottom and position
 * directly. The remaining members are unchecked get/set storage. BasicInfoKeyListItems orders
 * these nodes and uses ItemType, ID and NumElecKeys to locate, trim and place them.
 */
namespace LoadOnDemandControllers.UIModel.KeyList
{
    #region Using Directives

    using Interfaces.LoadOnDemanController;
    using Interfaces.LoadOnDemanController.UIModel;
    using Types.KeyList;
    using Types.UI;

    #endregion

    public class BasicInfoKeyListItemMultiLevel: IBasicInfoKeyListItemMultiLevel
    {
        #region Atributes

        private KeyListItemType _ItemType;
        private int _ID;
        private ListNodeState _NodeState;
        private int _NumElecKeys;
        private int _VisibleFrom;
        private int _VisibleTo;
        private ILoadOnDemandBufferInfo _BufferInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// All fields keep their defaults, and BufferInfo is still created when first read.
        /// </summary>
        public BasicInfoKeyListItemMultiLevel()
        {
        }

        /// <summary>
        /// Opens the buffer window over positions 1 to bufferSize with the cursor at 1. For
        /// example, bufferSize 20 yields top 1, bottom 20 and position 1.
        /// </summary>
        public BasicInfoKeyListItemMultiLevel(KeyListItemType itemType, int id, ListNodeState nodeState, int numElecKeys, int bufferSize)
        {
            ItemType = itemType;
            ID = id;
            NodeState = nodeState;
            NumElecKeys = numElecKeys;
            // This first read of BufferInfo creates the descriptor, so the following writes never
            // hit null.
            BufferInfo.BufferTop = 1;
            BufferInfo.BufferBottom = bufferSize;
            BufferInfo.Position = 1;
        }
        #endregion

        #region IBasicInfoKeyListItemMultiLevel interface

        /// <summary>
        /// A null assignment is accepted, and the next read replaces it with a new default
        /// descriptor.
        /// </summary>
        public ILoadOnDemandBufferInfo BufferInfo
        {
            get
            {
                if (_BufferInfo == null)
                {
                    _BufferInfo = new LoadOnDemandBufferInfo();
                }
                return _BufferInfo;
            }
            set
            {
                _BufferInfo = value;
            }
        }
       
        public KeyListItemType ItemType
        {
            get
            {
                return _ItemType;
            }
            set
            {
                _ItemType = value;
            }
        }

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public ListNodeState NodeState
        {
            get
            {
                return _NodeState;
            }
            set
            {
                _NodeState = value;
            }
        }

        /// <summary>
        /// BasicInfoKeyListItems.GetFirsItemToShow treats this as the number of positions that
        /// follow the node when it maps display positions.
        /// </summary>
        public int NumElecKeys
        {
            get
            {
                return _NumElecKeys;
            }
            set
            {
                _NumElecKeys = value;
            }
        }

        public int VisibleFrom
        {
            get
            {
                return _VisibleFrom;
            }
            set
            {
                _VisibleFrom = value;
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
            }
        }      
        #endregion
    }
}
