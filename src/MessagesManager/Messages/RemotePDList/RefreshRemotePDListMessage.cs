/*
 * Carries no fields; all a receiver can act on is the message type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.RemotePDList
{
    public class RefreshRemotePDListMessage : IMessageBase
    {
        #region Constructores
        public RefreshRemotePDListMessage()
        {
        }
        #endregion Constructores
    }
}
