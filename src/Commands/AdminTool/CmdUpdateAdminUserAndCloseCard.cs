using System.Threading.Tasks;
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.AAKeyList;
using Commands.CmdParameters.UserList;
using Interfaces.Actions;
using IoCContainer;
using MessagesManager;
using MessagesManager.Messages.Dialogs;
using ParametersManager.Parameters.Admintool;
using Types.Entities.Users;
using Types.General;
using Types.Views;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command is always enabled. A new administrator is created; one that exists is saved as
    /// the user card saves a user. The card closes once the server took it.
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
            _ExecuteTaskMethod = OnExecute;
        }
        #endregion

        #region Methods
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public async Task OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The cast throws for any type other than CmdParamsUpdateUser.
            CmdParamsUpdateUser cmdParameters = (CmdParamsUpdateUser)parameter;

            var aManager = IoC.Resolve<IActionManager>();
            if (cmdParameters.Mode == UIBehaviour.Add)
            {
                await aManager.UserActions.CreateAdminUser(cmdParameters.User, cmdParameters.UserRights, null);
                MessageManager.Send(new CloseViewMessage(ViewType.NewAdminUserCard));
            }
            else
            {
                await aManager.UserActions.UpdateUser(cmdParameters.User, cmdParameters.UserRights, cmdParameters.UserSource);
                MessageManager.Send(new CloseViewMessage(ViewType.EditAdminUserCard));
            }
        }
        #endregion
    }
}
