using Commands.Base;
using Commands.CmdParameters.Systems;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.RemotePD;
using Types.Views;

namespace Commands.RemotePDList
{
    /// <summary>
    /// Opens the card that expands the elements of a remote PD list item type.
    /// </summary>
    public class CmdShowExpandRemotePDElementsCard : CmdBase
    {
        public CmdShowExpandRemotePDElementsCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        private bool OnCanExecute(object parameter)
        {
            return parameter is CmdParamsShowExpandElements cmdParams && !(cmdParams.SystemContext?.System.IsImported ?? false);
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ParameterManager.AddParameter(new ShowExpandRemotePDElementsCardParameter(((CmdParamsShowExpandElements)parameter).Type));
            MessageManager.Send(new OpenViewMessage(ViewType.ExpandElements));
        }
    }
}
