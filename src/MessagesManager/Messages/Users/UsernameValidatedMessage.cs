/*
 * Carries a username string with a public setter, so it stays writable after construction; the
 * constructor stores whatever is passed, null included.
 */
#region Using directives

using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.Users
{
    public class UsernameValidatedMessage : IMessageBase
    {
        #region Properties

        private string _Username;
        public string Username { get => _Username; set => _Username = value; }
        #endregion

        #region Construction

        public UsernameValidatedMessage(string username)
        {
            _Username = username;
        }
        #endregion
    }
}
