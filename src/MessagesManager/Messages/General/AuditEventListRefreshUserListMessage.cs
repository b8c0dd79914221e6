/*
 * Carries no data; receivers react to its type, as there is nothing else to read.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class AuditEventListRefreshUserListMessage : IMessageBase
    {
        #region Constructores
        public AuditEventListRefreshUserListMessage()
        {
        }
        #endregion
    }
}
