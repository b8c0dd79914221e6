/*
 * Asks for one installation's user list to be refreshed by sending a message with that
 * installation id and the ShowAll flag.
 */
using Commands.Base;
using Commands.CmdParameters.UserList;
using MessagesManager.Messages.Systems;
using System.Windows.Input;

namespace Commands.UserList
{
    public class CmdRefreshUserList : CmdBase, ICommand
    {
        #region Constructors

        public CmdRefreshUserList()
        {
            _CanExecuteMethod = CanExecuteMethod;
            _ExecuteMethod = ExecuteMethod;
        }

        #endregion Constructors

        #region Methods

        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null)
                return false;

            // An installation id of zero or below disables the command, so only positive ids reach
            // the message.
            if (((CmdParamsRefreshUserList)parameter).CurrentIdInstallation <= 0)
                return false;

            return true;
        }

        public void ExecuteMethod(object parameter)
        {
            if (!CanExecuteMethod(parameter))
                return;

            CmdParamsRefreshUserList cmdParams = (CmdParamsRefreshUserList)parameter;

            ClassFactory.Managers.MessageManager().Send(new RefreshUserListMessage("", cmdParams.CurrentIdInstallation, cmdParams.ShowAll));
        }

        #endregion Methods
    }
}
