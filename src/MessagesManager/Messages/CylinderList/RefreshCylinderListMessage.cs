/*
 * An IMessageBase message with no payload; its type alone carries the meaning.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.CylinderList
{
    public class RefreshCylinderListMessage : IMessageBase
    {
        public RefreshCylinderListMessage() { }
    }
}
