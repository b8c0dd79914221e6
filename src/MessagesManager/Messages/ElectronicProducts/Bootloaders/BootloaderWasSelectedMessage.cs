/*
 * Carries the selected IBootloader, stored by the constructor and replaceable through the settable
 * Item property, with no null check.
 */
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Bootloaders
{
    public class BootloaderWasSelectedMessage : IMessageBase
    {
        private IBootloader _Item;

        public IBootloader Item { get => _Item; set => _Item = value; }

        public BootloaderWasSelectedMessage(IBootloader item)
        {
            _Item = item;
        }
    }
}
