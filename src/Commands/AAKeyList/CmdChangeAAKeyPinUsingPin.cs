/*
 * Makes an ICommand that can run only when the current PIN and both new PIN entries are present
 * and each is exactly six long. On execute, it checks those conditions again and then passes all
 * three values to the AA key actions.
 */
using Commands.Base;
using Commands.CmdParameters.AAKeyList;

namespace Commands.AAKeyList
{
    public class CmdChangeAAKeyPinUsingPin : CmdBase, System.Windows.Input.ICommand
    {
        public CmdChangeAAKeyPinUsingPin()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        public bool OnCanExecute(object parameter)
        {
            if (parameter == null) return false;

            // A direct cast, so a non-null parameter of any other type throws here instead of
            // returning false.
            CmdParamsChangeAAKeyPinUsingPin param = ((CmdParamsChangeAAKeyPinUsingPin)(parameter));

            if (param.CurrentPin == null) return false;
            if (param.NewPin1 == null) return false;
            if (param.NewPin2 == null) return false;

            if (param.CurrentPin.GetLength() != 6) return false;
            if (param.NewPin1.GetLength() != 6) return false;
            if (param.NewPin2.GetLength() != 6) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            // Execute can be invoked without a prior CanExecute call, so the guard is repeated
            // here.
            if (!OnCanExecute(parameter)) return;

            CmdParamsChangeAAKeyPinUsingPin param = ((CmdParamsChangeAAKeyPinUsingPin)(parameter));

            ActionManager.AAKeysActions.ValidateChangeAAKeyPin(param.CurrentPin, param.NewPin1, param.NewPin2);
        }
    }
}
