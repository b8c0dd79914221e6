/*
 * An IMessageBase message with no payload; receivers act on its type alone.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts.ElectronicProducts
{
    public class RefreshElectronicProductListMessage : IMessageBase
    {
        public RefreshElectronicProductListMessage() { }
    }
}
