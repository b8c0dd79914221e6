/*
 * Holds the user whose issuable keys are to be listed; the reference is stored as given, null
 * included, and exposed read-only through User.
 */
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Installation;

namespace ParametersManager.Parameters.UserList
{
    public class ShowUserIssuableKeyListParameter : BaseParameter
    {
        #region Fields

        IUser _User;

        #endregion

        #region Constructors

        public ShowUserIssuableKeyListParameter(IUser user)
        {
            _User = user;
        }

        #endregion

        #region Properties

        public IUser User { get { return _User; } }

        #endregion
    }
}
