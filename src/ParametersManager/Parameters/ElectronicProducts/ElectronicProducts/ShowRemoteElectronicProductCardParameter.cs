/*
 * Builds the parameter for a remote electronic product card. One constructor generates a new
 * product entity for an Add operation from a list item and remembers that list and item. The other
 * wraps an existing product with a caller-chosen behaviour. List and CurrentItem can also be
 * swapped later through their setters.
 */
namespace ParametersManager.Parameters.ElectronicProducts.ElectronicProducts
{
    using ParametersManager.Parameters.Base;
    using Interfaces.Entities.ElectronicProducts;
    using Types.General;
    using Interfaces.ClassFactory;
    using Interfaces.UI.ElectronicProducts.ElectronicProducts;
    using Conversions.ElectronicProducts.ElectronicProducts;
   

    public class ShowRemoteElectronicProductCardParameter : BaseParameter
    {
        private IClassFactory _ClassFactory;
        private IElectronicProduct _ElectronicProduct;
        private UIBehaviour _Behaviour;
        private IElectronicProductListItems _List;
        private IElectronicProductListItem _CurrentItem;

        /// <summary>
        /// Add path: currentItem must be non-null, because its ItemType is read to set the new
        /// product's type.
        /// </summary>
        public ShowRemoteElectronicProductCardParameter(IClassFactory classFactory, IElectronicProductListItems list, IElectronicProductListItem currentItem)
        {
            _ClassFactory = classFactory;
            // The ClassFactory property reads _ClassFactory, so that field must be assigned first
            // or this call would dereference null.
            _ElectronicProduct = ClassFactory.Entities.GenerateEntity<IElectronicProduct>();
            _ElectronicProduct.ElectronicProductType = ElectronicProductListConversions.ElectronicProductListItemTypeToElectronicProductType(currentItem.ItemType);
            _Behaviour = UIBehaviour.Add;
            _CurrentItem = currentItem;
            _List = list;
        }

        /// <summary>
        /// Existing-product path: ClassFactory, List and CurrentItem stay null here, so card code
        /// that uses them must not assume this path set them.
        /// </summary>
        public ShowRemoteElectronicProductCardParameter(IElectronicProduct electronicProduct,
            UIBehaviour behaviour)
        {
            _ElectronicProduct = electronicProduct;
            _Behaviour = behaviour;
        }

        public IElectronicProductListItems List
        {
            get => _List;

            set => _List = value;
        }
        public IElectronicProductListItem CurrentItem
        {
            get => _CurrentItem;

            set => _CurrentItem = value;
        }
        public IClassFactory ClassFactory => _ClassFactory;
        public IElectronicProduct ElectronicProduct => _ElectronicProduct;
        public UIBehaviour Behaviour => _Behaviour;
    }
}
