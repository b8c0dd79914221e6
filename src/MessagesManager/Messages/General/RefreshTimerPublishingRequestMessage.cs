/*
 * Carries no fields, so a receiver reacts to the message purely by its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RefreshTimerPublishingRequestMessage : IMessageBase
    {
        #region Constructores
        public RefreshTimerPublishingRequestMessage()
        {
        }
        #endregion Constructores
    }
}
