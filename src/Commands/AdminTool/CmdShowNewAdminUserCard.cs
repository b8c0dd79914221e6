using Commands.Base;
using Commands.CmdParameters.AdminTool;
using IoCContainer;
using Types.Entities.Users;
using Types.General;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command opens a blank admin user card in Add mode.
    /// </summary>
    public class CmdShowNewAdminUserCard : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowNewAdminUserCard command.
        /// </summary>
        public CmdShowNewAdminUserCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Evaluates if the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if the command can be executed, otherwise false.</returns>
        private bool OnCanExecute(object parameter)
        {
            // A null parameter disables the command.
            if (parameter == null)
                return false;

            CmdParamsCreateUserAdminTool cmdParameters = (CmdParamsCreateUserAdminTool)parameter;
            // An independent admin must belong to an existing installation, so an ID of zero or
            // below is refused.
            if (cmdParameters.UserType == UserType.IndependentAdmin && cmdParameters.IDInstallation <= 0)
                return false;

            // A home master can only be created for the installation of the logged-in user. This
            // check throws if there is no authenticated user or installation.
            if (cmdParameters.UserType == UserType.HomeMaster && ApplicationContextService.User.AuthenticatedUser.Installation.ID != cmdParameters.IDInstallation)
                return false;

            return true;
        }

        /// <summary>
        /// Executes the show new admin user card process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsCreateUserAdminTool.</param>
        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsCreateUserAdminTool cmdParameters = (CmdParamsCreateUserAdminTool)parameter;

            // The mode is always Add, whatever the parameter carries.
            ActionManager.UserActions.ShowNewAdminUserCard(cmdParameters.User, UIBehaviour.Add, cmdParameters.UserType, cmdParameters.IDInstallation);
        }
        #endregion
    }
}
