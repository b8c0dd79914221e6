/*
 * Carries the changed IElectronicProduct, set by the constructor and replaceable through the
 * settable Item property, with no null check.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Types.General;

namespace MessagesManager.Messages.ElectronicProducts.ElectronicProducts
{
    public class ElectronicProductChangedMessage : IMessageBase
    {
        private IElectronicProduct _Item;

        public IElectronicProduct Item { get => _Item; set => _Item = value; }

        public ElectronicProductChangedMessage(IElectronicProduct item)
        {
            _Item = item;
        }
    }
}
