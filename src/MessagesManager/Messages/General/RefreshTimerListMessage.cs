/*
 * Empty message; a receiver's only cue is the type itself.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RefreshTimerListMessage : IMessageBase
    {
        #region Constructores
        public RefreshTimerListMessage()
        {
        }
        #endregion
    }
}
