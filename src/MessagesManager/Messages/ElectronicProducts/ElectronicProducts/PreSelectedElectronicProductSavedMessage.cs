/*
 * An IMessageBase message with no payload; receivers react to its type alone.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.ElectronicProducts
{
    public class PreSelectedElectronicProductSavedMessage : IMessageBase
    {
        public PreSelectedElectronicProductSavedMessage() { }
    }
}
