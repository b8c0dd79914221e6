/*
 * Carries one IUser stored by the constructor; the User property has a public setter, so the
 * reference can be swapped after construction.
 */
#region Using directives

using Interfaces.Entities.Installation;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.Users
{
    public class UserCreatedMessage : IMessageBase
    {
        #region Properties

        private IUser _User;
        public IUser User { get => _User; set => _User = value; }
        #endregion

        #region Construction

        public UserCreatedMessage(IUser user)
        {
            _User = user;
        }

        #endregion
    }
}
