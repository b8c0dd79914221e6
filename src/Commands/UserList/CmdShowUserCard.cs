/*
 * Opens the card of a single user through the user actions, in the mode and frame type given by
 * the parameters.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.UserList;
using Interfaces.ClassFactory;
using IoCContainer;

namespace Commands.UserList
{
    public class CmdShowUserCard : CmdBase
    {
        #region Constructors

        public CmdShowUserCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            CmdParamsShowUserCard cmdParams = (CmdParamsShowUserCard)parameter;

            if (cmdParams.User is null)
                return false;

            // A null selection list is accepted. When a list is present, it must hold exactly one
            // user, so selecting none or several disables the command.
            if (cmdParams.SelectedUsers != null)
            {
                if (cmdParams.SelectedUsers.Count != 1)
                    return false;
            }

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsShowUserCard cmdParams = (CmdParamsShowUserCard)parameter;

            // The user card is shown through the action manager resolved from the IoC container at
            // call time.
            IoC.Resolve<IClassFactory>().Managers.ActionManager().UserActions.ShowUserCard(cmdParams.User, cmdParams.Mode, cmdParams.FrameType);
        }

        #endregion Methods
    }
}
