/*
 * Unlike RefreshMaximizeMessage, it holds no boolean; only its type matters.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RefreshMinimizeMessage : IMessageBase
    {
        #region Constructores
        public RefreshMinimizeMessage()
        {
        }
        #endregion
    }
}
