/*
 * Carries no data, so receivers recognise it only by checking the message type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class StopTimerAlertPublishingRequestMessage : IMessageBase
    {
        #region Constructores
        public StopTimerAlertPublishingRequestMessage()
        {
        }
        #endregion
    }
}
