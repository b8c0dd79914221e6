/*
 * An IMessageBase message with no payload; its type is the whole signal.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.ElectronicProducts
{
    public class PreSelectedFirmwareDownloaderSavedMessage : IMessageBase
    {
        public PreSelectedFirmwareDownloaderSavedMessage() { }
    }
}
