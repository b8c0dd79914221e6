/*
 * Holds one IUser set by the constructor; because User has a public setter, a holder of the
 * message may replace the reference afterwards.
 */
#region Using directives

using Interfaces.Entities.Installation;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.Users
{
    public class UserUpdatedMessage : IMessageBase
    {
        #region Properties

        private IUser _User;
        public IUser User { get => _User; set => _User = value; }
        #endregion

        #region Construction

        public UserUpdatedMessage(IUser user)
        {
            _User = user;
        }

        #endregion
    }
}
