/*
 * An IMessageBase message with no payload; receivers act on its type alone.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class DiscardCreateNewSystemMessage : IMessageBase
    {
        public DiscardCreateNewSystemMessage() { }
    }
}
