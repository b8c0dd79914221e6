using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.AAKeyList;
using Commands.CmdParameters.UserList;
using Interfaces.Actions;
using IoCContainer;
using MessagesManager;
using ParametersManager.Parameters.Admintool;
using Types.Entities.Users;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command is always enabled.
    /// </summary>
    public class CmdUpdateAdminUserAndCloseCard : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdUpdateAdminUserAndCloseCard command.
        /// </summary>
        public CmdUpdateAdminUserAndCloseCard()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The cast throws for any type other than CmdParamsUpdateUser, including null.
            CmdParamsUpdateUser cmdParameters = (CmdParamsUpdateUser)parameter;

            // The action manager is resolved but not used any further.
            var aManager = IoC.Resolve<IActionManager>();
        }
        #endregion
    }
}
