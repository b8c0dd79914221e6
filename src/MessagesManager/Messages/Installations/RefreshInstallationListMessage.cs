/*
 * Empty message type; all it conveys to a receiver is its class.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Installations
{
    public class RefreshInstallationListMessage : IMessageBase
    {
        #region Constructores
        public RefreshInstallationListMessage()
        {
        }
        #endregion Constructores
    }
}
