/*
 * Carries a program type, a username, a ProtectedString password and a Windows-authentication
 * flag, all read-only once constructed.
 */
#region Using directives

using OnlineSOs.Misc;
using Interfaces.Managers;
using Types.General;

#endregion

namespace MessagesManager.Messages.UserAuthentication
{
    public class UserAuthenticationInProgressMessage : IMessageBase
    {
        #region Properties

        private string _Username;

        public string Username => _Username;

        private ProtectedString _SecuredPassword;

        public ProtectedString SecuredPassword => _SecuredPassword;

        private bool _IsWindowsAuthentication;

        public bool IsWindowsAuthentication => _IsWindowsAuthentication;

        private InstallationType _ProgramType;

        public InstallationType ProgramType => _ProgramType;

        #endregion

        #region Construction

        /// <summary>
        /// programType comes first in the parameter list although it is declared last;
        /// isWindowsAuthentication defaults to false, so a call with three arguments yields
        /// IsWindowsAuthentication false.
        /// </summary>
        public UserAuthenticationInProgressMessage(InstallationType programType, string username,
            ProtectedString securedPassword, bool isWindowsAuthentication = false)
        {
            _Username = username;
            _SecuredPassword = securedPassword;
            _ProgramType = programType;
            _IsWindowsAuthentication = isWindowsAuthentication;
        }
        #endregion
    }
}
