/*
 * An IMessageBase message with no payload; receivers act on its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Downloaders
{
    public class DownloaderListLoadedMessage : IMessageBase
    {
        public DownloaderListLoadedMessage() { }
    }
}
