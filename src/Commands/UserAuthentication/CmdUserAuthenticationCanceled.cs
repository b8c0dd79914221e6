/*
 * Closes an authentication view on cancel. The constructor hands both handlers to the CmdBase
 * delegates, the guard refuses while the state is Busy, and execution sends a close message for
 * the view named in the parameter.
 */
using Commands.Base;
using Commands.CmdParameters.UserAuthentication;
using Interfaces.ClassFactory;
using IoCContainer;
using MessagesManager.Messages.Dialogs;
using Types.Services.UserAuthentication;

namespace Commands.UserAuthentication
{
    /// <summary>
    /// Cancels password authentication, refused while authentication is busy.
    /// </summary>
    public class CmdUserAuthenticationCanceled : CmdBase
    {
        #region Constructors

        public CmdUserAuthenticationCanceled() : base()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            // The parameter is cast without a null check, so a null parameter fails on the state
            // read below instead of returning false.
            CmdParamsUserAuthenticationCanceled cmdParams = (CmdParamsUserAuthenticationCanceled)parameter;

            if (cmdParams.UserAuthneticationState == UserAuthenticationState.Busy)
                return false;

            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsUserAuthenticationCanceled cmdParams = (CmdParamsUserAuthenticationCanceled)parameter;

            // The message manager is resolved from the IoC container on each run.
            IoC.Resolve<IClassFactory>().Managers.MessageManager().Send(new CloseViewMessage(cmdParams.ViewType));
        }

        #endregion Methods
    }
}
