/*
 * An IMessageBase message with no payload; its type alone carries the meaning.
 */
using Interfaces.Managers;
using Interfaces.UI;

namespace MessagesManager.Messages.Systems
{
    public class SystemListLoadedMessage : IMessageBase
    {
        public SystemListLoadedMessage() { }
    }
}
