/*
 * Message wrapping one IUser reference. The constructor stores it unchecked, and the public setter
 * lets a receiver replace it for every later reader.
 */
using Interfaces.Entities.Installation;
using Interfaces.Managers;

namespace Messages.Users
{
    public class UserUpdatedCancelConflictMessage : IMessageBase
    {
        private IUser _User;

        public UserUpdatedCancelConflictMessage(IUser user)
        {
            _User = user;
        }

        public IUser User
        {
            get
            {
                return _User;
            }

            set
            {
                _User = value;
            }
        }
    }
}
