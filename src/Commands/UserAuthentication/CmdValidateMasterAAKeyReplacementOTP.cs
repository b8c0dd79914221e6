/*
 * Validates a one-time code typed by the user and routes it by Type: 0 goes to the master AA key
 * replacement check and 1 to the paper keys check.
 */
using Commands.Base;
using Commands.CmdParameters.UserAuthentication;
using Interfaces.ClassFactory;
using IoCContainer;
using System;

namespace Commands.UserAuthentication
{
    public class CmdValidateMasterAAKeyReplacementOTP : CmdBase
    {
        #region Constructors

        public CmdValidateMasterAAKeyReplacementOTP()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            CmdParamsValidateMasterAAKeyReplacementOTP cmdParams = (CmdParamsValidateMasterAAKeyReplacementOTP)parameter;

            // A code shorter than 8 characters disables the command, so a 7-character code is
            // refused and an 8-character one accepted.
            if (cmdParams.SecuredPassword.GetLength() < 8)
                return false;

            if (cmdParams.SecuredPassword.GetLength() <= 0)
                return false;

            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsValidateMasterAAKeyReplacementOTP cmdParams = (CmdParamsValidateMasterAAKeyReplacementOTP)parameter;

            // The two ifs are independent, and a Type other than 0 or 1 passes the guard without
            // calling either action.
            if (cmdParams.Type == 0)
                ActionManager.AAKeysActions.ValidateMasterAAKeyReplacementOTP(cmdParams.SecuredPassword);

            if (cmdParams.Type == 1)
                ActionManager.AAKeysActions.ValidatePaperKeysOTP(cmdParams.SecuredPassword);
        }

        #endregion Methods
    }
}
