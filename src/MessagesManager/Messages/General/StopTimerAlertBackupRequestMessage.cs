/*
 * Stateless IMessageBase message; receivers tell it apart only by its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class StopTimerAlertBackupRequestMessage : IMessageBase
    {
        #region Constructores
        public StopTimerAlertBackupRequestMessage()
        {
        }
        #endregion
    }
}
