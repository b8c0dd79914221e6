/*
 * Holds the bookkeeping for one node of a multi-level firmware list: item type, id, node state,
 * firmware count, a visible range and a buffer-window descriptor. BufferInfo is created lazily on
 * first read, so the full constructor can write the window's top, bottom and position at once.
 * Every other member is plain get/set storage with no checks. BasicInfoFirmwareListItems keeps
 * these nodes in order and reads ItemType, ID and NumFirmwares to find, trim and position them.
 */
namespace LoadOnDemandControllers.UIModel.FirmwareList
{
    #region Using Directives

    using Interfaces.LoadOnDemanController;
    using Interfaces.LoadOnDemanController.UIModel;
    using Types.ElectronicProducts.Firmwares;
    using Types.UI;

    #endregion

    public class BasicInfoFirmwareListItemMultiLevel: IBasicInfoFirmwareListItemMultiLevel
    {
        #region Atributes

        private FirmwareListItemType _ItemType;
        private int _ID;
        private ListNodeState _NodeState;
        private int _NumFirmwares;
        private int _VisibleFrom;
        private int _VisibleTo;
        private ILoadOnDemandBufferInfo _BufferInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default, and BufferInfo still appears on first access.
        /// </summary>
        public BasicInfoFirmwareListItemMultiLevel()
        {
        }

        /// <summary>
        /// Starts the buffer window at positions 1 through bufferSize with the cursor on 1. For
        /// example, bufferSize 50 gives top 1, bottom 50 and position 1.
        /// </summary>
        public BasicInfoFirmwareListItemMultiLevel(FirmwareListItemType itemType, int id, ListNodeState nodeState,
            int numFirmwares, int bufferSize)
        {
            ItemType = itemType;
            ID = id;
            NodeState = nodeState;
            NumFirmwares = numFirmwares;
            // Reading BufferInfo here triggers its lazy creation, so none of these three writes
            // lands on null.
            BufferInfo.BufferTop = 1;
            BufferInfo.BufferBottom = bufferSize;
            BufferInfo.Position = 1;
        }
        #endregion

        #region IBasicInfoFirmwareListItemMultiLevel interface

        /// <summary>
        /// Assigning null is accepted, and the next get then builds a fresh default descriptor.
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
       
        public FirmwareListItemType ItemType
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
        /// BasicInfoFirmwareListItems.GetFirsItemToShow skips this many positions after the node
        /// when it maps a display position to a node.
        /// </summary>
        public int NumFirmwares
        {
            get
            {
                return _NumFirmwares;
            }
            set
            {
                _NumFirmwares = value;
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
