/*
 * Builds the parameter for an ASIC2 electronic product card in one of three modes: view an
 * existing product, add a newly generated one, or add a clone of an existing one. The constructor
 * is private, so every instance comes from a static factory method. Each factory method fixes the
 * Behaviour and CreateClone pair for its mode. Only the create path generates a new entity,
 * through the class factory. The properties are get-only, so the mode cannot change after
 * construction.
 */
namespace ParametersManager.Parameters.ElectronicProducts.ElectronicProducts
{
    using Conversions.ElectronicProducts.ElectronicProducts;
    using Interfaces.ClassFactory;
    using Interfaces.Entities.ElectronicProducts;
    using OnlineSOs.Enumerations.ASIC;
    using ParametersManager.Parameters.Base;
    using Types.ElectronicProducts.ElectronicProductList;
    using Types.General;
    
    public class ShowASIC2ElectronicProductCardParameter:BaseParameter
    {
        /// <summary>
        /// Private so the mode combinations stay limited to the three the factory methods produce:
        /// View with no clone, Add with no clone, or Add with a clone.
        /// </summary>
        private ShowASIC2ElectronicProductCardParameter(IElectronicProduct electronicProduct,
            UIBehaviour behaviour, bool createClone) 
        {
            ElectronicProduct = electronicProduct;
            Behaviour= behaviour;
            CreateClone = createClone;
        }
        public static ShowASIC2ElectronicProductCardParameter CreateParameterToViewElectronicProduct(IElectronicProduct electronicProduct)
        {
            return new ShowASIC2ElectronicProductCardParameter(electronicProduct, UIBehaviour.View,false);
        }
        
        /// <summary>
        /// Generates a new product entity first, then wraps it in Add mode; the passed product type
        /// and ASIC type are already set on it.
        /// </summary>
        public static ShowASIC2ElectronicProductCardParameter CreateParameterToCreateElectronicProduct(IClassFactory classFactory,
            ElectronicProductListItemType itemType, ASICTypeSO asicType)
        {
            return new ShowASIC2ElectronicProductCardParameter(CreateElectronicProduct(classFactory,itemType,asicType), UIBehaviour.Add,false);
        }

        /// <summary>
        /// Returns Add behaviour with CreateClone set, so the card can tell a clone apart from a
        /// plain create. It works on the caller's product instance, and any change it makes is
        /// visible to the caller.
        /// </summary>
        public static ShowASIC2ElectronicProductCardParameter CreateParameterToCloneElectronicProduct(IElectronicProduct electronicProduct)
        {
            // Only products flagged for CLIQConnect keys are touched. Their PairingMode is
            // replaced with GetValueOrDefault, so a null pairing mode becomes the type's default
            // value and an existing value stays as it is.
            if (electronicProduct.ElectronicProductKeyFeatures.ForCLIQConnectKeys)
            {
                electronicProduct.ElectronicProductKeyFeatures.PairingMode =
                    electronicProduct.ElectronicProductKeyFeatures.PairingMode.GetValueOrDefault();
            }
            return new ShowASIC2ElectronicProductCardParameter(electronicProduct, UIBehaviour.Add,true);
        }

        /// <summary>
        /// The list item type is mapped to a product type through ElectronicProductListConversions;
        /// the ASIC type is stored unchanged.
        /// </summary>
        private static IElectronicProduct CreateElectronicProduct(IClassFactory classFactory,
            ElectronicProductListItemType itemType, ASICTypeSO asicType)
        {
            IElectronicProduct electronicProduct = classFactory.Entities.GenerateEntity<IElectronicProduct>();
            electronicProduct.ElectronicProductType =
                ElectronicProductListConversions.ElectronicProductListItemTypeToElectronicProductType(itemType);
            electronicProduct.ASICType = asicType;
            return electronicProduct;
        }
        public IElectronicProduct ElectronicProduct { get; }
        public UIBehaviour Behaviour { get; }

        public bool CreateClone { get; }
    }
}
