/*
 * An IMessageBase message with no payload; receivers react to its type alone.
 */
using Interfaces.Managers;
using Types.Entities.General;

namespace MessagesManager.Messages.Systems
{
    public class CreateCustomerMessage : IMessageBase
    {
        public CreateCustomerMessage() { }
    }
}
