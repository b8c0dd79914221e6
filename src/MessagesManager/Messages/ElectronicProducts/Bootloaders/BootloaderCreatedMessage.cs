/*
 * Carries the created IBootloader, stored by the constructor and exposed through a settable Item
 * property that lets any holder of the message swap it.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;
using Interfaces.UI.ElectronicProducts.Bootloaders;

namespace MessagesManager.Messages.ElectronicProducts.Bootloaders
{
    public class BootloaderCreatedMessage : IMessageBase
    {
        private IBootloader _Item;

        public IBootloader Item { get => _Item; set => _Item = value; }

        public BootloaderCreatedMessage(IBootloader item)
        {
            _Item = item;
        }
    }
}
