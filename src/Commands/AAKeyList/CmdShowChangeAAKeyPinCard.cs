/*
 * A command that can always run and, when run, asks the AA key actions to show the change-PIN
 * card.
 */
using Commands.Base;
using Commands.CmdParameters.AdminTool;

namespace Commands.AAKeyList
{
    public class CmdShowChangeAAKeyPinCard : CmdBase, System.Windows.Input.ICommand
    {
        public CmdShowChangeAAKeyPinCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter)) return;

            // A direct cast, so a non-null parameter of any other type throws here before the card
            // is shown.
            CmdParamsShowRPDAthenticatorCard cmdParameter = (CmdParamsShowRPDAthenticatorCard)(parameter);

            ActionManager.AAKeysActions.ShowChangeAAKeyPinCard();
        }
    }
}
