/*
 * Carries the deleted product as an IElectronicProductListItem from the UI interfaces, not as an
 * IElectronicProduct; the constructor stores it, and the property can replace it.
 */
using Interfaces.Managers;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;

namespace MessagesManager.Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductDeletedMessage : IMessageBase
    {
        private IElectronicProductListItem _ElectronicProductListItem;

        public IElectronicProductListItem ElectronicProductListItem { get => _ElectronicProductListItem; set => _ElectronicProductListItem = value; }

        public ElectronicProductDeletedMessage(IElectronicProductListItem electronicProduct)
        {
            _ElectronicProductListItem = electronicProduct;
        }
    }
}
