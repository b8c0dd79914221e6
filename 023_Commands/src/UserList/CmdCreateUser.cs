using Commands.Base;
using System.Windows.Input;

namespace Commands.UserList
{
    /// <summary>
    /// Always executable, and executing it only evaluates the can-execute check, so no user is
    /// created.
    /// </summary>
    public class CmdCreateUser : CmdBase, ICommand
    {
        #region CmdCreateUser

        public CmdCreateUser()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion CmdCreateUser

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            OnCanExecute(parameter);
        }

        #endregion Methods
    }
}
