/*
 * No payload; a receiver responds purely to the message type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class StartUpdatingFirmwareMessage : IMessageBase
    {
        public StartUpdatingFirmwareMessage()
        {
        }
    }
}
