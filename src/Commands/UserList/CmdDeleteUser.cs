/*
 * Deletes a user through the user actions. Deletion is allowed only for plain users and for
 * managers other than the one currently authenticated.
 */
using Commands.Base;
using Commands.CmdParameters.UserList;
using System.Windows.Input;
using Types.Entities.Users;

namespace Commands.UserList
{
    public class CmdDeleteUser : CmdBase, ICommand
    {
        #region CmdDeleteUser

        public CmdDeleteUser()
        {
            _CanExecuteMethod = CanExecuteMethod;
            _ExecuteMethod = ExecuteMethod;
        }

        #endregion CmdDeleteUser

        #region Methods

        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null)
                return false;

            CmdParamsDeleteUser cmdParams = (CmdParamsDeleteUser)parameter;

            if (cmdParams.User is null)
                return false;

            // A Manager can be deleted only when its ID differs from the authenticated user's ID;
            // a User always can, and any other type never. For example, a Manager with ID 5 is
            // refused while user 5 is logged in and allowed while user 7 is.
            if (cmdParams.User.UserType == UserType.Manager && cmdParams.User.ID != ApplicationContextService.User.AuthenticatedUser.ID)
                return true;
            else if (cmdParams.User.UserType == UserType.User)
                return true;
            else
                return false;
        }

        public void ExecuteMethod(object parameter)
        {
            if (!CanExecuteMethod(parameter))
                return;

            CmdParamsDeleteUser cmdParams = (CmdParamsDeleteUser)parameter;

            ActionManager.UserActions.DeleteUser(cmdParams.User);
        }

        #endregion Methods
    }
}
