/*
 * Holds no data; a receiver can respond to it only because of its type.
 */
using Interfaces.Managers;

namespace MessagesManager.Messages.Dialogs
{
    public class ShowUserAuthenticationViewMessage : IMessageBase
    {

        #region Constructores
        public ShowUserAuthenticationViewMessage()
        {
        }
        #endregion Constructores

    }


}
