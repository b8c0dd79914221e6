/*
 * Carries a user-name-and-password authentication request: the user name, the password as a
 * ProtectedString, the authentication state and an installation type exposed as ProgramType. Each
 * property is an unchecked get/set pair.
 */
using OnlineSOs.Misc;
using Types.General;
using Types.Services.UserAuthentication;

namespace Commands.CmdParameters.UserAuthentication
{
    public class CmdParamsLaunchUserAuthentication
    {
        #region Members

        /// <summary>
        /// Starts as an empty string, so a fresh instance reads UserName as empty rather than null;
        /// assigning null is still allowed.
        /// </summary>
        private string _UserName = "";

        private ProtectedString _SecuredPassword;

        private UserAuthenticationState _UserAuthenticationState;

        /// <summary>
        /// Exposed as ProgramType even though its type is InstallationType.
        /// </summary>
        private InstallationType _ProgramType;

        #endregion
        #region Properties

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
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

        public InstallationType ProgramType
        {
            get
            {
                return _ProgramType;
            }
            set
            {
                _ProgramType = value;
            }
        }
        #endregion

    }
}
