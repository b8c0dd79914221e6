/*
 * Payload-free IMessageBase type; receivers can only match on its class.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.General
{
    public class RefreshTopMenuMessage : IMessageBase
    {
        #region Constructores
        public RefreshTopMenuMessage()
        {
        }
        #endregion
    }
}
