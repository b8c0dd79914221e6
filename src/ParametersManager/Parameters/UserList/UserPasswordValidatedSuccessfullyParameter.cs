/*
 * Pairs a user with a new password kept as a ProtectedString; both references are stored as given
 * and exposed read-only, so the receiver gets the same objects the sender passed, null included.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Installation;
using OnlineSOs.Misc;

namespace ParametersManager.Parameters.UserList
{
    public class UserPasswordValidatedSuccessfullyParameter : BaseParameter
    {
        #region Fields

        IUser _User;
        ProtectedString _NewPassword;

        #endregion

        #region Constructors

        public UserPasswordValidatedSuccessfullyParameter(IUser user, ProtectedString newPassword)
        {
            _User = user;
            _NewPassword = newPassword;
        }

        #endregion

        #region Properties

        public IUser User { get { return _User; } }
        public ProtectedString NewPassword { get { return _NewPassword; } }

        #endregion
    }
}
