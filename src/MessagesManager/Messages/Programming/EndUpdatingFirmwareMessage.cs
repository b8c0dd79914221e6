/*
 * Carries no data; its type alone is the signal.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Programming
{
    public class EndUpdatingFirmwareMessage : IMessageBase
    {
        public EndUpdatingFirmwareMessage()
        {
        }
    }
}
