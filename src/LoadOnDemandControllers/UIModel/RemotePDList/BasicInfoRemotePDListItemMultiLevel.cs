/*
 * Holds the bookkeeping for one node of a multi-level remote-PD list: item type, id, node state,
 * remote-PD count, a visible range and a buffer-window descriptor. BufferInfo is created lazily on
 * first read, so the full constructor can write the window's top, bottom and position at once. All
 * other members are plain get/set storage with no checks. BasicInfoRemotePDListItems keeps these
 * nodes in order and reads ItemType, ID and NumRemotePDs to find, trim and position them.
 */
namespace LoadOnDemandControllers.UIModel.RemotePDList
{
    #region Using Directives

    using Interfaces.LoadOnDemanController;
    using Interfaces.LoadOnDemanController.UIModel;
    using Types.ElectronicProducts.RemotePDList;
    using Types.UI;

    #endregion

    public class BasicInfoRemotePDListItemMultiLevel: IBasicInfoRemotePDListItemMultiLevel
    {
        #region Atributes

        private RemotePDListItemType _ItemType;
        private int _ID;
        private ListNodeState _NodeState;
        private int _NumRemotePDs;
        private int _VisibleFrom;
        private int _VisibleTo;
        private ILoadOnDemandBufferInfo _BufferInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// Every field keeps its default, and BufferInfo is still created on first access.
        /// </summary>
        public BasicInfoRemotePDListItemMultiLevel()
        {
        }

        /// <summary>
        /// Starts the buffer window at positions 1 through bufferSize with the cursor on 1. For
        /// example, bufferSize 30 gives top 1, bottom 30 and position 1.
        /// </summary>
        public BasicInfoRemotePDListItemMultiLevel(RemotePDListItemType itemType, int id, ListNodeState nodeState,
            int numRemotePDs, int bufferSize)
        {
            ItemType = itemType;
            ID = id;
            NodeState = nodeState;
            NumRemotePDs = numRemotePDs;
            // Reading BufferInfo here triggers its lazy creation, so none of these writes lands on
            // null.
            BufferInfo.BufferTop = 1;
            BufferInfo.BufferBottom = bufferSize;
            BufferInfo.Position = 1;
        }
        #endregion

        #region IBasicInfoRemotePDListItemMultiLevel interface

        /// <summary>
        /// Null may be assigned, and the next get then builds a fresh default descriptor.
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
       
        public RemotePDListItemType ItemType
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
        /// BasicInfoRemotePDListItems.GetFirsItemToShow skips this many positions after the node
        /// when it maps a display position to a node.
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
