/*
 * Holds nothing; a receiver can only react to its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class StopTimerAlertMessage : IMessageBase
    {
        #region Constructores
        public StopTimerAlertMessage()
        {
        }
        #endregion
    }
}
