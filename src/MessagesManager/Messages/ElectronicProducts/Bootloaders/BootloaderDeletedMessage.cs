/*
 * Carries the deleted bootloader as an IBootloaderListItem, not as an IBootloader entity; the
 * constructor stores it, and Item can replace it.
 */
using Interfaces.Managers;
using Interfaces.UI.ElectronicProducts.Bootloaders;

namespace MessagesManager.Messages.ElectronicProducts.Bootloaders
{
    public class BootloaderDeletedMessage : IMessageBase
    {
        private IBootloaderListItem _Item;
        public IBootloaderListItem Item { get => _Item; set => _Item = value; }

        public BootloaderDeletedMessage(IBootloaderListItem item)
        {
            _Item = item;
        }
    }
}
