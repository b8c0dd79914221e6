using Commands.Base;
using Commands.CmdParameters.General;
using MessagesManager.Messages.Dialogs;

namespace Commands.Dialogs
{
    /// <summary>
    /// Closes the view named by the parameters' view type.
    /// </summary>
    public class CmdCloseView : CmdBase
    {
        public CmdCloseView()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        public bool OnCanExecute(object parameter)
        {
            return parameter is CmdParamsCloseView;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            MessageManager.Send(new CloseViewMessage(((CmdParamsCloseView)parameter).ViewType));
        }
    }
}
