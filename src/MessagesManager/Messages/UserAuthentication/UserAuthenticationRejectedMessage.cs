/*
 * Has no data; the type is the signal, and the only member is the empty constructor.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.UserAuthentication
{
    public class UserAuthenticationRejectedMessage : IMessageBase
    {
        #region Construction

        public UserAuthenticationRejectedMessage()
        {

        }

        #endregion
    }
}
