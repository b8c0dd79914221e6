/*
 * An IMessageBase message with no payload; receivers act on its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.CylinderList
{
    public class CurrentCylinderUpdatedEndMessage : IMessageBase
    {
        public CurrentCylinderUpdatedEndMessage() { }
    }
}
