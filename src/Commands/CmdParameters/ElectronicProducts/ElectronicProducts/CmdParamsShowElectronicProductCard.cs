/*
 * Describes which electronic product card to show: the list item type, the product as an untyped
 * object, the items selected in a list, a UIBehaviour mode and the current list item. GetItem
 * casts the stored product to whatever type the caller names. Nothing here ties that type to
 * ItemType.
 */
using System.Collections.ObjectModel;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using Types.General;
using Interfaces.Commands;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsShowElectronicProductCard
    {
        private ElectronicProductListItemType _ItemType;
        private object _ElectronicProduct;
        /// <summary>
        /// An ObservableCollection of object, so each entry needs a cast. It starts null, and
        /// neither this class nor its setter fills it.
        /// </summary>
        private ObservableCollection<object> _SelectedItems;
        private UIBehaviour _Mode;
        private IElectronicProductListItem _CurrentElectronicProductListItem;

        public ElectronicProductListItemType ItemType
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
        public object ElectronicProduct
        {
            get
            {
                return _ElectronicProduct;
            }
            set
            {
                _ElectronicProduct = value;
            }
        }
        public ObservableCollection<object> SelectedItems
        {
            get
            {
                return _SelectedItems;
            }
            set
            {
                _SelectedItems = value;
            }
        }
        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }
        public IElectronicProductListItem CurrentElectronicProductListItem
        {
            get
            {
                return _CurrentElectronicProductListItem;
            }
            set
            {
                _CurrentElectronicProductListItem = value;
            }
        }

        public T GetItem<T>()
        {
            // This is a direct cast, so a wrong T throws InvalidCastException. With no product
            // stored, a reference-type T gives null, while a non-nullable value type throws
            // NullReferenceException.
            return (T)_ElectronicProduct;
        }
    }
}
