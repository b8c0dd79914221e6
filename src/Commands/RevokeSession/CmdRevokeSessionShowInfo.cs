/*
 * Asks the security token actions to show session information for one user name. The command runs
 * only when the parameter is non-null and carries a non-empty user name, and OnExecute repeats
 * that check first.
 */
using Commands.Base;
using Commands.CmdParameters.RevokeSession;
using Interfaces.ClassFactory;

namespace Commands.RevokeSession
{
    public class CmdRevokeSessionShowInfo : CmdBase
    {
        public CmdRevokeSessionShowInfo()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #region Commands

        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            // A non-null parameter that is not CmdParamsRevokeSessionShowInfo throws
            // InvalidCastException here.
            var cmdParams = (CmdParamsRevokeSessionShowInfo) parameter;

            if (string.IsNullOrEmpty(cmdParams.UserName))
                return false;

            return true;
        }


        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false)
                return;

            var cmdParams = (CmdParamsRevokeSessionShowInfo) parameter;
            // Only the user name is sent to the action. No other field of the parameters is read.
            ActionManager.SecurityTokenActions.ShowSessionInfoByUserName(cmdParams.UserName);
        }

        #endregion
    }
}
