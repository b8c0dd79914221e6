/*
 * Starts a user-name-and-password authentication by sending an in-progress message with the
 * program type, user name and secured password, once the parameters pass the checks.
 */
using Commands.Base;
using Commands.CmdParameters.UserAuthentication;
using Interfaces.ClassFactory;
using IoCContainer;
using MessagesManager.Messages.UserAuthentication;
using Types.Services.UserAuthentication;

namespace Commands.UserAuthentication
{
    public class CmdLaunchUserAuthentication : CmdBase
    {
        #region Constructors

        public CmdLaunchUserAuthentication()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            // The command needs a non-null parameter, a state other than Busy, a non-empty user
            // name and a password of at least one character. The null test runs before the cast.
            if (parameter == null)
                return false;

            CmdParamsLaunchUserAuthentication cmdParams = (CmdParamsLaunchUserAuthentication)parameter;

            if (cmdParams.UserAuthenticationState == UserAuthenticationState.Busy)
                return false;

            if (string.IsNullOrEmpty(cmdParams.UserName))
                return false;

            if (cmdParams.SecuredPassword.GetLength() <= 0)
                return false;

            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsLaunchUserAuthentication cmdParams = (CmdParamsLaunchUserAuthentication)parameter;

            IoC.Resolve<IClassFactory>().Managers.MessageManager().Send(new UserAuthenticationInProgressMessage(cmdParams.ProgramType, cmdParams.UserName, cmdParams.SecuredPassword, false));
        }

        #endregion Methods
    }
}
