/*
 * Starts programming of a selected access-authorization key in AccessKey or CLIQExpress mode
 * through the action manager's AAKeysActions. The command is enabled only for a non-null key that
 * is of type AccessAuthorization, is active and is not in Remote programming mode. The parameter
 * must also report IsAuthorized.
 */
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.Programming;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.General;
using Types.Entities.CLIQ;
using Types.Entities.General;

namespace Commands.Programming
{
    public class CmdShowCLIQExpressKeyProgrammingCard : CmdBase, ICommand
    {
        public CmdShowCLIQExpressKeyProgrammingCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var param = (CmdParamsShowCLIQExpressKeyProgrammingCard)parameter;

            if (param.SelectedItem == null)
            {
                return false;
            }

            if (!CheckThatAAKeyCanBeProgrammed(param.SelectedItem))
            {
                return false;
            }

            // IsAuthorized is consulted only after the key itself qualifies.
            return param.IsAuthorized;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var param = (CmdParamsShowCLIQExpressKeyProgrammingCard)parameter;

            // A key in any other mode passes the guard but starts nothing. The two programming
            // calls are started without being awaited.
            if (param.SelectedItem.KeyMode == KeyMode.AccessKey)
            {
                ClassFactory.Managers.ActionManager().AAKeysActions.ProgramAAKeyAsync(param.SelectedItem);
            }

            if (param.SelectedItem.KeyMode == KeyMode.CLIQExpress)
            {
                ClassFactory.Managers.ActionManager().AAKeysActions.ProgramCLIQExpressKeyAsync(param.SelectedItem);
            }
        }

        private bool CheckThatAAKeyCanBeProgrammed(IAAKey aaKey)
        {
            if (aaKey.KeyType != KeyType.AccessAuthorization)
            {
                return false;
            }

            if (!aaKey.Active)
            {
                return false;
            }

            // Keys in Remote programming mode are refused here. CmdReprogramElement, by contrast,
            // accepts keys only in that mode.
            if (aaKey.CLIQProgrammingInformation.ProgrammingMode == CLIQProgrammingMode.Remote)
            {
                return false;
            }

            return true;
        }
    }
}
