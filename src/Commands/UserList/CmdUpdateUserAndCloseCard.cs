/*
 * Saves a user's edited data and rights through the user actions, unless the card is in view mode.
 */
using Commands.Base;
using Commands.CmdParameters.UserList;
using Interfaces.Actions;
using Interfaces.Entities.Installation;
using Interfaces.Services.Users;
using IoCContainer;
using System.Windows.Input;
using Types.General;

namespace Commands.UserList
{
    public class CmdUpdateUserAndCloseCard : CmdBase, ICommand
    {
        #region Constructors

        public CmdUpdateUserAndCloseCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // Casting null keeps it null, so a null parameter reaches the is-null check and
            // disables the command.
            CmdParamsUpdateUser cmdParams = (CmdParamsUpdateUser)parameter;

            if (cmdParams is null)
                return false;

            // ViewMode disables saving; every other mode enables it.
            if (cmdParams.Mode == UIBehaviour.ViewMode)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsUpdateUser cmdParams = (CmdParamsUpdateUser)parameter;

            // The action manager is resolved directly from the IoC container. The user and the
            // rights are read through typed getters on the parameters.
            IoC.Resolve<IActionManager>().UserActions.UpdateUser(cmdParams.GetUser<IUser>(), cmdParams.GetUserRights<IUserRightItems>(), cmdParams.UserSource);
        }

        #endregion Methods
    }
}
