/*
 * Shows the list of keys that can be issued to a user. The parameter is the IUser itself, and that
 * user must be active.
 */
using Commands.Base;
using Interfaces.Entities.Installation;
using System.Windows.Input;

namespace Commands.UserList
{
    public class CmdIssueKey : CmdBase, ICommand
    {
        #region CmdIssueKey

        public CmdIssueKey()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion CmdIssueKey

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            // Only a user whose Ref_IDKey is 0 passes, and an inactive user is refused as well.
            if (((IUser)parameter).Ref_IDKey != 0)
                return false;

            if (!((IUser)parameter).Active)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ActionManager.UserActions.ShowIssuableKeyList((IUser)parameter);
        }

        #endregion Methods
    }
}
