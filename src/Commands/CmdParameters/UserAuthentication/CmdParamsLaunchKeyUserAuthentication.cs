/*
 * Carries a key-based user-authentication request: the authentication state, the password as a
 * ProtectedString and a view type. The properties are plain get/set pairs and return the same
 * ProtectedString reference they were given.
 */
using OnlineSOs.Misc;
using Types.Services.UserAuthentication;
using Types.Views;

namespace Commands.CmdParameters.UserAuthentication
{
    public class CmdParamsLaunchKeyUserAuthentication
    {
        #region Members

        private UserAuthenticationState _UserAuthenticationState;

        /// <summary>
        /// Null until assigned; no conversion is made when it is read or written.
        /// </summary>
        private ProtectedString _SecuredPassword;

        private ViewType _viewType;

        #endregion

        #region Propoerties

        public ViewType ViewType
        {
            get
            {
                return _viewType;
            }
            set
            {
                _viewType = value;
            }
        }

        public ProtectedString SecuredPassword
        {
            get
            {
                return _SecuredPassword;
            }
            set
            {
                _SecuredPassword = value;
            }
        }

        public UserAuthenticationState UserAuthenticationState
        {
            get
            {
                return _UserAuthenticationState;
            }
            set
            {
                _UserAuthenticationState = value;
            }
        }

        #endregion
    }
}
