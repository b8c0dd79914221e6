/*
 * Pairs an IElectronicProduct with a UIBehaviour mode; both come from the constructor, stay
 * settable afterwards, and the constructor checks neither for null or range.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.ElectronicProducts.ElectronicProducts
{
    public class ShowSimpleElectronicProductCardInListMessage : IMessageBase
    {
        private IElectronicProduct _ElectronicProduct;
        private UIBehaviour _Mode;

        public IElectronicProduct ElectronicProduct { get => _ElectronicProduct; set => _ElectronicProduct = value; }
        public UIBehaviour Mode { get => _Mode; set => _Mode = value; }

        public ShowSimpleElectronicProductCardInListMessage(IElectronicProduct electronicProduct, UIBehaviour mode)
        {
            _ElectronicProduct = electronicProduct;
            _Mode = mode;
        }
    }
}
