/*
 * Wraps one IFirmwareListItem as a node of a multi-level list. The node carries a
 * LoadOnDemandControllerBufferItems of child nodes, a visible range and a child count. Every
 * setter reports its property name through Changed from PropertyChangedNotifierSource, so bound
 * views refresh. The class factory given at construction is read-only and also feeds the child
 * buffer.
 */
using Interfaces.ClassFactory;
using Interfaces.UI.ElectronicProducts.Firmwares;
using LoadOnDemandControllers.UIModel;
using Utilities;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.LoadOnDemanController;

namespace LoadOnDemandControllers.UIModel.FirmwareList
{
    public class FirmwareListItemMultiLevel : PropertyChangedNotifierSource, IFirmwareListItemMultiLevel
    {
        private IClassFactory _ClassFactory;
        private IFirmwareListItem _FirmwareListItem;
        private ILoadOnDemandControllerBufferItems<IFirmwareListItemMultiLevel> _SubBufferItems;
        private int _VisibleFrom;
        private int _VisibleTo;
        private int _NumFirmwares;

        /// <summary>
        /// Order matters: _ClassFactory is set before the buffer is created, since the buffer takes
        /// the factory from the ClassFactory property.
        /// </summary>
        public FirmwareListItemMultiLevel(IClassFactory classFactory, IFirmwareListItem item)
        {
            _ClassFactory = classFactory;
            _FirmwareListItem = item;
            _SubBufferItems = new LoadOnDemandControllerBufferItems<IFirmwareListItemMultiLevel>(ClassFactory);
        }

        public IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        public IFirmwareListItem FirmwareListItem
        {
            get
            {
                return _FirmwareListItem;
            }

            set
            {
                _FirmwareListItem = value;
                Changed(nameof(FirmwareListItem));
            }
        }

        /// <summary>
        /// Only rebuilt, with the same factory, when the field is null; with no setter, the
        /// constructor's buffer is otherwise kept.
        /// </summary>
        public ILoadOnDemandControllerBufferItems<IFirmwareListItemMultiLevel> SubBufferItems
        {
            get
            {
                if (_SubBufferItems == null)
                {
                    _SubBufferItems = new LoadOnDemandControllerBufferItems<IFirmwareListItemMultiLevel>(ClassFactory);
                }
                return _SubBufferItems;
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
                Changed(nameof(VisibleFrom));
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
                Changed(nameof(VisibleTo));
            }
        }

        /// <summary>
        /// Child count; a set raises Changed even for an unchanged value.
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
                Changed(nameof(NumFirmwares));
            }
        }
    }
}
