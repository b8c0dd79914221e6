using Commands.Base;
using Commands.CmdParameters.Resellers;

namespace Commands.Reseller
{
    /// <summary>
    /// Hands the reseller chosen in the picker to the side the picker was opened for.
    /// </summary>
    public class CmdResellerSelected : CmdBase
    {
        public CmdResellerSelected()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        public bool OnCanExecute(object parameter)
        {
            return (parameter as CmdParamsResellerSelected)?.SelectedReseller != null;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var cmdParams = (CmdParamsResellerSelected)parameter;
            ActionManager.ResellerActions.ResellerSelected(cmdParams.SelectedReseller, cmdParams.FromReseller);
        }
    }
}
