/*
 * Empty message type with no constructor arguments; receivers can only test its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class ShowDesktopAlertBackupRequestMessage : IMessageBase
    {
        #region Constructores
        public ShowDesktopAlertBackupRequestMessage()
        {
        }
        #endregion
    }
}
