/*
 * Retrieves the key held by a user. The parameter is the IUser itself, and its Key is passed along
 * with the user to the user action.
 */
using Commands.Base;
using Interfaces.Entities.Installation;
using System.Windows.Input;

namespace Commands.UserList
{
    public class CmdRetrieveKey : CmdBase, ICommand
    {
        #region CmdRetrieveKey

        public CmdRetrieveKey()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion CmdRetrieveKey

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            // A Ref_IDKey of 0 disables the command, which is the reverse of the issue-key check.
            if (((IUser)parameter).Ref_IDKey == 0)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            IUser selectedUser = (IUser)parameter;

            ActionManager.UserActions.RetrieveKeyFromUserAsync(selectedUser.Key, selectedUser);
        }

        #endregion Methods
    }
}
