/*
 * Has no fields and no arguments, so the message type is all a receiver sees.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class ShowDesktopAlertPublishingRequestMessage : IMessageBase
    {
        #region Constructores
        public ShowDesktopAlertPublishingRequestMessage()
        {
        }
        #endregion
    }
}
