/*
 * Holds no state; a receiver learns everything it can from the message type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RefreshMaintenanceTimerMessage : IMessageBase
    {
        #region Constructores
        public RefreshMaintenanceTimerMessage()
        {
        }
        #endregion Constructores

    }
}
