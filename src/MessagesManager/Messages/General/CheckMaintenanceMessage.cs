/*
 * Field-less message; only its type conveys anything to a receiver.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class CheckMaintenanceMessage : IMessageBase
    {
        #region Constructores
        public CheckMaintenanceMessage()
        {
        }
        #endregion
    }
}
