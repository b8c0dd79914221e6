/*
 * Hands a PUK and a new PIN to a login run. Once the parameter's checks pass, a busy dialog gets a
 * login task and the PUK and PIN are registered with the parameter manager. Then the PIN/PUK
 * change view closes, and a login-process message carries the task id. The command itself keeps no
 * state.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Commands.Base;
using Commands.CmdParameters.AAKeyList;
using MessagesManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.General;
using Parameters;
using Types.Views;
using Strings;
using ParametersManager.Parameters.Admintool;
using IoCContainer;

namespace Commands.AAKeyList
{
    public class CmdChangeAAKeyPinUsingPukAndLogin : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdChangeAAKeyPinUsingPukAndLogin command.
        /// </summary>
        public CmdChangeAAKeyPinUsingPukAndLogin()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }
        #endregion

        #region Methods
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // A parameter of any other type makes this cast throw instead of returning false.
            var p = (CmdParamsChangeAAKeyPinUsingPukAndLogin)parameter;
            if (!p.IsValid())
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsChangeAAKeyPinUsingPukAndLogin p = (CmdParamsChangeAAKeyPinUsingPukAndLogin)parameter;

            // The id of this busy-dialog task is what the login message at the end carries.
            var idTask = ClassFactory.Dialogs.GenerateBusyDialog().AddTask(StringHelper.StringGroups.StringGroup_Misc.TryingToLogin);
            // Blocks the calling thread for about 150 ms.
            System.Threading.Tasks.Task.Delay(150).Wait();

            // Only the first new-PIN entry is passed on.
            var userTypedInPUKAndNewPINParameter = new UserTypedInPUKAndNewPINParameter(p.CurrentPuk, p.NewPin1);
            ParameterManager.AddParameter(userTypedInPUKAndNewPINParameter);

            MessageManager.Send(new CloseViewMessage(ViewType.PinPukChangeView));
            MessageManager.Send(new ShowLoginProcessMessage(idTask));
        }
        #endregion
    }
}
