/*
 * An IMessageBase message with no payload; receivers react to its type alone.
 */
using Interfaces.Entities.Systems;
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicKey
{
    public class ElectronicKeyUpdatedEndMessage : IMessageBase
    {
        public ElectronicKeyUpdatedEndMessage() { }
    }
}
