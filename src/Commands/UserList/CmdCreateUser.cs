using Commands.Base;
using Commands.CmdParameters.AdminTool;
using System.Windows.Input;

namespace Commands.UserList
{
    /// <summary>
    /// Always executable: creates the user of the card with the rights and main e-mail address the
    /// card holds.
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
            if (!OnCanExecute(parameter))
                return;

            CmdParamsCreateUserAdminTool cmdParams = (CmdParamsCreateUserAdminTool)parameter;

            ActionManager.UserActions.CreateUser(cmdParams.User, cmdParams.UserRights, cmdParams.MainEmailAddress);
        }

        #endregion Methods
    }
}
