/*
 * Carries the username string passed to the constructor; it is read-only afterwards and stored
 * without any check.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.UserAuthentication
{
    public class UserAuthenticatedMessage : IMessageBase
    {
        #region Properties

        private string _Username;
        public string Username => _Username;
        #endregion

        #region Construction

        public UserAuthenticatedMessage(string username)
        {
            _Username = username;
        }

        #endregion
    }
}
