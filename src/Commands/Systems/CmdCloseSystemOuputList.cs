/*
 * Closes the system output list view by sending a CloseViewMessage. The command is always
 * executable and ignores its parameter.
 */
using MessagesManager.Messages.Dialogs;
using System;
using Types.Views;

namespace Commands.Systems
{
    public class CmdCloseSystemOuputList : Base.CmdBase
    {
        #region Constructors
        public CmdCloseSystemOuputList()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            // No can-execute guard runs first here, which changes nothing while OnCanExecute
            // always returns true.
            MessageManager.Send(new CloseViewMessage(ViewType.SystemOutputList));
        }
        #endregion
    }
}
