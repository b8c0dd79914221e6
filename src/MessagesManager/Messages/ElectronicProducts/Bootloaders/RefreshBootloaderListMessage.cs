/*
 * An IMessageBase message with no payload; its type is the whole signal.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Bootloaders
{
    public class RefreshBootloaderListMessage : IMessageBase
    {
        public RefreshBootloaderListMessage() { }
    }
}
