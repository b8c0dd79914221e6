/*
 * Represents one electronic product as a node of a multi-level list. The node holds the wrapped
 * IElectronicProductListItem, a LoadOnDemandControllerBufferItems of child nodes of the same
 * interface type, its visible range and its child count. Each setter calls Changed with its
 * property name from PropertyChangedNotifierSource, so bound views update. The class factory is
 * set once in the constructor and reused for the child buffer.
 */
using Interfaces.ClassFactory;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using LoadOnDemandControllers.UIModel;
using Utilities;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.LoadOnDemanController;

namespace LoadOnDemandControllers.UIModel.ElectronicProductList
{
    public class ElectronicProductListItemMultiLevel : PropertyChangedNotifierSource, IElectronicProductListItemMultiLevel
    {
        private IClassFactory _ClassFactory;
        private IElectronicProductListItem _ElectronicProductListItem;
        private ILoadOnDemandControllerBufferItems<IElectronicProductListItemMultiLevel> _SubBufferItems;
        private int _VisibleFrom;
        private int _VisibleTo;
        private int _NumElectronicProducts;

        /// <summary>
        /// The factory field is assigned first because the child buffer reads it through the
        /// ClassFactory property while being built here.
        /// </summary>
        public ElectronicProductListItemMultiLevel(IClassFactory classFactory, IElectronicProductListItem item)
        {
            _ClassFactory = classFactory;
            _ElectronicProductListItem = item;
            _SubBufferItems = new LoadOnDemandControllerBufferItems<IElectronicProductListItemMultiLevel>(ClassFactory);
        }

        public IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        public IElectronicProductListItem ElectronicProductListItem
        {
            get
            {
                return _ElectronicProductListItem;
            }

            set
            {
                _ElectronicProductListItem = value;
                Changed(nameof(ElectronicProductListItem));
            }
        }

        /// <summary>
        /// Recreated with the same class factory only if the field is null. There is no setter, so
        /// the constructor's instance is normally returned each time.
        /// </summary>
        public ILoadOnDemandControllerBufferItems<IElectronicProductListItemMultiLevel> SubBufferItems
        {
            get
            {
                if (_SubBufferItems == null)
                {
                    _SubBufferItems = new LoadOnDemandControllerBufferItems<IElectronicProductListItemMultiLevel>(ClassFactory);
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
        /// Child count. Changed is raised on every set, even when the value does not change.
        /// </summary>
        public int NumElectronicProducts
        {
            get
            {
                return _NumElectronicProducts;
            }

            set
            {
                _NumElectronicProducts = value;
                Changed(nameof(NumElectronicProducts));
            }
        }
    }
}
