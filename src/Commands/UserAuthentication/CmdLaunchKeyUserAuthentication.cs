/*
 * Submits a PIN typed into a key authentication window after checking its length for the window
 * type, and stores it as a parameter. When a pending login-request parameter exists, it consumes
 * that parameter, adds a busy-dialog task and, after a short delay, asks for the login process
 * with that task id. The view is closed last in every execution that passes the check.
 */
using Commands.Base;
using Commands.CmdParameters.UserAuthentication;
using Interfaces.ClassFactory;
using IoCContainer;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.General;
using ParametersManager.Parameters.Admintool;
using System;
using Types.Services.UserAuthentication;

namespace Commands.UserAuthentication
{
    public class CmdLaunchKeyUserAuthentication : CmdBase
    {
        #region Constructors

        public CmdLaunchKeyUserAuthentication()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            CmdParamsLaunchKeyUserAuthentication cmdParams = (CmdParamsLaunchKeyUserAuthentication)parameter;

            if (cmdParams.UserAuthenticationState == UserAuthenticationState.Busy)
                return false;

            // An AA key window needs at least 6 characters and a physical key window at least 12.
            // For example, a 10-character PIN enables the AA key window but not the physical one.
            // Other window types have no length rule.
            if (cmdParams.ViewType == Types.Views.ViewType.AAKeyUserAuthenticationWindow && cmdParams.SecuredPassword.GetLength() < 6)
                return false;

            if (cmdParams.ViewType == Types.Views.ViewType.PhysicalKeyUserAuthenticationWindow && cmdParams.SecuredPassword.GetLength() < 12)
                return false;

            return true;
        }

        /// <summary>
        /// Because the method is async void, it returns to the caller at the first await, and the
        /// close message is sent later.
        /// </summary>
        private async void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsLaunchKeyUserAuthentication cmdParamsData = (CmdParamsLaunchKeyUserAuthentication)parameter;

            ParameterManager.AddParameter(new UserTypedInPINParameter(cmdParamsData.SecuredPassword));

            if (ParameterManager.ExistsParameter<IsForLoginPINParameter>())
            {
                // A login asked for once: a card the login process opens again only hands its PIN
                // on.
                ParameterManager.DeleteParameter(ParameterManager.GetParameter<IsForLoginPINParameter>());

                // The id of the new busy task is handed to the login-process message.
                var TaskId = ClassFactory.Dialogs.GenerateBusyDialog().AddTask(Strings.StringHelper.StringGroups.StringGroup_Misc.TryingToLogin);

                // Waits 150 ms after the busy task is added and before the login-process message
                // is sent.
                await DelayAsync();

                MessageManager.Send(new ShowLoginProcessMessage(TaskId));
            }

            // Reached with or without the login branch; in the login case it runs only after the
            // delay and the login message.
            MessageManager.Send(new CloseViewMessage(cmdParamsData.ViewType));
        }

        private async System.Threading.Tasks.Task DelayAsync()
        {
            await System.Threading.Tasks.Task.Delay(150);
        }

        #endregion Methods
    }
}
