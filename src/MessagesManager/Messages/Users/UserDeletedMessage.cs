/*
 * Carries an IUser, read-only once constructed, plus a separate writable integer ID.
 */
#region Using directives

using Interfaces.Entities.Installation;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.Users
{
    public class UserDeletedMessage : IMessageBase
    {
        #region Properties

        private int _ID;
        public int ID { get => _ID; set => _ID = value; }

        private IUser _User;
        public IUser User => _User;
        #endregion
                
        #region Construction

        /// <summary>
        /// Only the user is set here; ID keeps the int default of 0 until something assigns it.
        /// </summary>
        public UserDeletedMessage(IUser user)
        {
            _User = user;
        }

        #endregion
    }
}
