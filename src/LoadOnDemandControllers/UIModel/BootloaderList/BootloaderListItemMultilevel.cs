/*
 * Wraps one IBootloaderListItem as a node of a multi-level list. The node pairs the item with its
 * own LoadOnDemandControllerBufferItems of child nodes, its visible range and its child count.
 * Every setter raises Changed with the property name through PropertyChangedNotifierSource, so
 * bound views refresh. The class factory is fixed at construction and shared with the child
 * buffer.
 */
using System;

using Interfaces.ClassFactory;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using LoadOnDemandControllers.UIModel;
using Utilities;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.LoadOnDemanController;

namespace LoadOnDemandControllers.UIModel.BootloaderList
{
    public class BootloaderListItemMultiLevel : PropertyChangedNotifierSource, IBootloaderListItemMultiLevel
    {
        private IClassFactory _ClassFactory;
        private IBootloaderListItem _BootloaderListItem;
        private ILoadOnDemandControllerBufferItems<IBootloaderListItemMultiLevel> _SubBufferItems;
        private int _VisibleFrom;
        private int _VisibleTo;
        private int _NumBootloaders;

        /// <summary>
        /// _ClassFactory must be assigned before the buffer is built, because the buffer receives
        /// it through the ClassFactory property. The child buffer is created eagerly here.
        /// </summary>
        public BootloaderListItemMultiLevel(IClassFactory classFactory, IBootloaderListItem item,Boolean canCreate = false)
        {
            _ClassFactory = classFactory;
            _BootloaderListItem = item;
            _SubBufferItems = new LoadOnDemandControllerBufferItems<IBootloaderListItemMultiLevel>(ClassFactory);
        }

        public IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        public IBootloaderListItem BootloaderListItem
        {
            get
            {
                return _BootloaderListItem;
            }

            set
            {
                _BootloaderListItem = value;
                Changed(nameof(BootloaderListItem));
            }
        }

        /// <summary>
        /// Rebuilt with the same class factory only if the field is null; with no setter, callers
        /// otherwise always get the instance made in the constructor.
        /// </summary>
        public ILoadOnDemandControllerBufferItems<IBootloaderListItemMultiLevel> SubBufferItems
        {
            get
            {
                if (_SubBufferItems == null)
                {
                    _SubBufferItems = new LoadOnDemandControllerBufferItems<IBootloaderListItemMultiLevel>(ClassFactory);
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
        /// Child count. Setting it raises Changed even when the value is the same.
        /// </summary>
        public int NumBootloaders
        {
            get
            {
                return _NumBootloaders;
            }

            set
            {
                _NumBootloaders = value;
                Changed(nameof(NumBootloaders));
            }
        }
    }
}
