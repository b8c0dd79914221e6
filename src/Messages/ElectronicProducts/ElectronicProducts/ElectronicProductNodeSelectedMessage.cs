/*
 * Carries the electronic product list item that was selected. It is set once in the constructor
 * and exposed without a setter, so it cannot change after the message is created.
 */
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;

namespace Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductNodeSelectedMessage : IMessageBase
    {
        private IElectronicProductListItemMultiLevel _ItemMultiLevel;

        public ElectronicProductNodeSelectedMessage(IElectronicProductListItemMultiLevel item)
        {
            _ItemMultiLevel = item;
        }

        #region public properties

        public IElectronicProductListItemMultiLevel ItemMultiLevel
        {
            get { return _ItemMultiLevel; }
        }

        #endregion
    }
}
