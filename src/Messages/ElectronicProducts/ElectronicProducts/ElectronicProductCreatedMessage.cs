/*
 * Announces a newly created IElectronicProduct. The reference is stored at construction and
 * exposed only through a getter, so it cannot be swapped once the message is built.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductCreatedMessage : IMessageBase
    {
        private IElectronicProduct _ElectronicProduct;

        public ElectronicProductCreatedMessage(IElectronicProduct electronicProduct)
        {
            _ElectronicProduct = electronicProduct;
        }

        #region public properties

        public IElectronicProduct ElectronicProduct
        {
            get { return _ElectronicProduct; }
        }

        #endregion
    }
}
