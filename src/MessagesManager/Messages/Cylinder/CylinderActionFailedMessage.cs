/*
 * An IMessageBase message with no payload; its type is the whole signal.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Cylinder
{
    public class CylinderActionFailedMessage : IMessageBase
    {
        public CylinderActionFailedMessage() { }
    }
}
