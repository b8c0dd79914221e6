/*
 * Carries no data; its class is the whole of its content.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class ShowDesktopAlertMessage : IMessageBase
    {
        #region Constructores
        public ShowDesktopAlertMessage()
        {
        }
        #endregion
    }
}
