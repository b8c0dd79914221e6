/*
 * An IMessageBase message with no payload; its type alone carries the meaning.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.Downloaders
{
    public class RefreshDownloaderListMessage : IMessageBase
    {
        public RefreshDownloaderListMessage() { }
    }
}
