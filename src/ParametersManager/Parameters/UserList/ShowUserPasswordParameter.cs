/*
 * Pairs a user name with a password for display; the password stays in the ProtectedString as
 * passed, and neither value can be replaced after construction.
 */
using ParametersManager.Parameters.Base;
using OnlineSOs.Misc;

namespace ParametersManager.Parameters.UserList
{
    public class ShowUserPasswordParameter : BaseParameter
    {
        #region Fields

        string _Username;
        ProtectedString _Password;

        #endregion

        #region Constructors

        public ShowUserPasswordParameter(string username, ProtectedString password)
        {
            _Username = username;
            _Password = password;
        }

        #endregion

        #region Properties

        public string Username { get { return _Username; } }
        public ProtectedString Password { get { return _Password; } }

        #endregion
    }
}
