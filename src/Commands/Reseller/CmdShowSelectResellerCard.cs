using Commands.Base;
using Commands.CmdParameters.Resellers;

namespace Commands.Reseller
{
    /// <summary>
    /// Opens the reseller picker for the side and without the reseller its parameter names.
    /// </summary>
    public class CmdShowSelectResellerCard : CmdBase
    {
        public CmdShowSelectResellerCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        public bool OnCanExecute(object parameter)
        {
            return parameter is CmdParamsShowSelectResellerCard;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var cmdParams = (CmdParamsShowSelectResellerCard)parameter;
            ActionManager.ResellerActions.ShowSelectResellerCard(cmdParams.WithOutIDReseller, cmdParams.SelectingFromReseller);
        }
    }
}
