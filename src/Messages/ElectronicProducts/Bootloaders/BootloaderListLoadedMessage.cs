/*
 * Carries no data and signals that the bootloader list has been loaded.
 */
using Interfaces.Managers;

namespace Messages.ElectronicProducts.Bootloaders
{
    public class BootloaderListLoadedMessage : IMessageBase
    {
        public BootloaderListLoadedMessage() { }
    }
}
