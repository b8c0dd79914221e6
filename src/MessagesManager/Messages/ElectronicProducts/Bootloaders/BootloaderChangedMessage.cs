/*
 * Carries one IBootloader set by the constructor; Item has only a getter, so it cannot be replaced
 * later.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Bootloaders
{
    public class BootloaderChangedMessage : IMessageBase
    {
        private IBootloader _Item;
        public IBootloader Item { get => _Item; }

        public BootloaderChangedMessage(IBootloader item)
        {
            _Item = item;
        }
    }
}
