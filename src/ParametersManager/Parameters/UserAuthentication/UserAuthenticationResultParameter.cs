/*
 * Reports the outcome of user authentication as a user name plus a success flag; both are fixed at
 * construction, and the name is kept even when Authenticated is false.
 */
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.UserAuthentication
{
    public class UserAuthenticationResultParameter : BaseParameter
    {
        #region Fields

        string _Username;
        bool _Authenticated;

        #endregion

        #region Constructors

        public UserAuthenticationResultParameter(string username, bool authenticated)
        {
            _Username = username;
            _Authenticated = authenticated;
        }

        #endregion

        #region Properties

        public string Username { get { return _Username; } }
        public bool Authenticated { get { return _Authenticated; } }

        #endregion
    }
}
