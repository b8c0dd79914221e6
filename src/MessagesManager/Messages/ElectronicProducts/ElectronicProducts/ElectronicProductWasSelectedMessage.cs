/*
 * Carries a selected IElectronicProduct together with a PreselectedElectronicProductType value;
 * both are set by the constructor and stay replaceable through public properties.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.ElectronicProducts;

namespace MessagesManager.Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductWasSelectedMessage : IMessageBase
    {
        PreselectedElectronicProductType _PreselectedElectronicProductType;
        IElectronicProduct _ElectronicProduct;

        public IElectronicProduct ElectronicProduct { get => _ElectronicProduct; set => _ElectronicProduct = value; }
        public PreselectedElectronicProductType PreselectedElectronicProductType { get => _PreselectedElectronicProductType; set => _PreselectedElectronicProductType = value; }

        /// <summary>
        /// Takes the type first and the product second, the reverse of the property order; neither
        /// argument is checked, so a null product is stored as given.
        /// </summary>
        public ElectronicProductWasSelectedMessage(PreselectedElectronicProductType preselectedElectronicProductType, IElectronicProduct electornicProduct)
        {
            _PreselectedElectronicProductType = preselectedElectronicProductType;
            _ElectronicProduct = electornicProduct;
        }
    }
}
