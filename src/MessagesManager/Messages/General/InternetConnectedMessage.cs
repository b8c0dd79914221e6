/*
 * Has no fields or arguments; the message type itself is the notification.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class InternetConnectedMessage : IMessageBase
    {
        public InternetConnectedMessage()
        {
        }

    }
}
