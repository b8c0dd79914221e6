/*
 * Reports a canceled user authentication: the authentication state, the view type and whether the
 * attempt was a login. The properties are unchecked get/set pairs.
 */
using Types.Services.UserAuthentication;
using Types.Views;

namespace Commands.CmdParameters.UserAuthentication
{
	public class CmdParamsUserAuthenticationCanceled
	{
        #region Members

        private UserAuthenticationState _UserAuthenticationState;

        private ViewType _ViewType;
        #endregion

        /// <summary>
        /// Exposes _UserAuthenticationState under the name UserAuthneticationState.
        /// </summary>
        public UserAuthenticationState UserAuthneticationState
        {
            get { return _UserAuthenticationState; }
            set { _UserAuthenticationState = value; }
        }

        public ViewType ViewType
        {
            get
            {
                return _ViewType;
            }
            set
            {
                _ViewType = value;
            }
        }
        #region Properties

        #region Members

        /// <summary>
        /// Starts true, so an instance reports a login cancellation unless IsLogin is set to false.
        /// </summary>
        private bool _IsLogin = true;
        #endregion

        public bool IsLogin
        {
            get
            {
                return _IsLogin;
            }
            set
            {
                _IsLogin = value;
            }
        }


        #endregion
    }
}
