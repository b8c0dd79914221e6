/*
 * Ends a user's session through the security token actions, given a user name and a refresh token.
 * The only requirements are a non-null parameter and a non-empty user name, and OnExecute checks
 * them again before it calls the action.
 */
using Commands.Base;
using Commands.CmdParameters.RevokeSession;
using Interfaces.ClassFactory;
using Optional;

namespace Commands.RevokeSession
{
    public class CmdRevokeSession : CmdBase
    {
        public CmdRevokeSession()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #region Commands

        public bool OnCanExecute(object parameter)
        {
            // --> Warning: This function must not directly execute any code
            if (parameter == null)
                return false;

            // A non-null parameter of another type throws here instead of returning false.
            var cmdParams = (CmdParamsRevokeSession) parameter;

            // if username in stil null, its no point for continue
            if (string.IsNullOrEmpty(cmdParams.UserName))
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false)
                return;

            var cmdParams = (CmdParamsRevokeSession) parameter;
            // The refresh token is always wrapped with Some and is never passed as an empty
            // option. Only the user name is validated beforehand.
            ActionManager.SecurityTokenActions.RevokeSession(cmdParams.UserName, cmdParams.RefreshToken.Some());
        }
    }

    #endregion
}
