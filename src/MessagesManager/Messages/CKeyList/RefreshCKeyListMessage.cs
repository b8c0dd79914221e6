/*
 * An IMessageBase message with no payload; its type alone carries the meaning.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.CKeyList
{
    public class RefreshCKeyListMessage : IMessageBase
    {
        public RefreshCKeyListMessage() { }

    }
}
