/*
 * Stateless message type; there is nothing to read from it beyond its class.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RefreshTimerBackupRequestMessage : IMessageBase
    {
        #region Constructores
        public RefreshTimerBackupRequestMessage()
        {
        }
        #endregion Constructores
    }
}
