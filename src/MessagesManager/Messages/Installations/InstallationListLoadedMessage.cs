/*
 * No payload; a receiver can learn nothing from it except its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Installations
{
    public class InstallationListLoadedMessage : IMessageBase
    {
        #region Constructores
        public InstallationListLoadedMessage()
        {
        }
        #endregion Constructores
    }
}
