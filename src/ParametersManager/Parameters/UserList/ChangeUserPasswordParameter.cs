/*
 * Holds the user whose password is to be changed; the User property has a setter, so a receiver
 * can swap in another user on the same object.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Installation;

namespace ParametersManager.Parameters.UserList
{
    public class ChangeUserPasswordParameter : BaseParameter
    {
        #region Fields

        IUser _User;

        #endregion

        #region Constructors

        public ChangeUserPasswordParameter(IUser user)
        {
            _User = user;
        }

        #endregion

        #region Properties

        public IUser User { get { return _User; } set { _User = value; } }

        #endregion
    }
}
