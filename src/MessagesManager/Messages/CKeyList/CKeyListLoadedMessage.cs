/*
 * An IMessageBase message with no payload; receivers react to its type alone.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.CKeyList
{
    public class CKeyListLoadedMessage : IMessageBase
    {
        public CKeyListLoadedMessage() { }
    }
}
