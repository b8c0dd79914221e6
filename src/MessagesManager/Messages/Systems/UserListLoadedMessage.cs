/*
 * An IMessageBase message with no payload; receivers react to its type alone.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Systems
{
    public class UserListLoadedMessage : IMessageBase
    {
        public UserListLoadedMessage() { }
    }
}
