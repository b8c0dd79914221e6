/*
 * Empty message type; receivers can only tell it apart by its class.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.ElectronicProducts
{
    public class EndCapturingPortMessage : IMessageBase
    {
        public EndCapturingPortMessage()
        {
        }
    }
}
