using Interfaces.ClassFactory;
using Commands.Base;
using Commands.CmdParameters.Lists.UserList;
using IoCContainer;
using Types.General;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command opens the admin user card for editing one user.
    /// </summary>
    public class CmdShowEditAdminUserCard : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowEditAdminUserCard command.
        /// </summary>
        public CmdShowEditAdminUserCard()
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
        public bool OnCanExecute(object parameter)
        {
            // A null parameter disables the command instead of throwing.
            if (parameter == null)
                return false;

            CmdParamsShowUserCard cmdParameters = (CmdParamsShowUserCard)parameter;
            if (cmdParameters.User == null)
                return false;

            // A null selection is allowed; a selection of zero or several users disables editing.
            if (cmdParameters.SelectedUsers != null && cmdParameters.SelectedUsers.Count != 1)
                return false;

            return true;
        }

        /// <summary>
        /// Executes the show edit admin user card process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsShowUserCard.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsShowUserCard cmdParameters = (CmdParamsShowUserCard)parameter;

            var actionManager = IoC.Resolve<IClassFactory>().Managers.ActionManager();
            // A caller that leaves the mode unset gets Update. The default is written back into
            // the shared parameter object.
            if (cmdParameters.Mode == UIBehaviour.None)
            {
                cmdParameters.Mode = UIBehaviour.Update;
            }

            actionManager.UserActions.ShowAdminUserCard(cmdParameters.User, cmdParameters.Mode);
        }
        #endregion
    }
}
