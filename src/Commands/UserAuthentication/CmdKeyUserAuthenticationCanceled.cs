/*
 * Cancels a key-based user authentication dialog unless authentication is busy. For a login dialog
 * it first processes an authentication-canceled message. It then closes the view named in the
 * parameters.
 */
using Commands.Base;
using Commands.CmdParameters.UserAuthentication;
using Interfaces.ClassFactory;
using IoCContainer;
using MessagesManager.Messages.AAKey;
using MessagesManager.Messages.Dialogs;
using Types.Services.UserAuthentication;

namespace Commands.UserAuthentication
{
    public class CmdKeyUserAuthenticationCanceled : CmdBase
    {
        #region Constructors

        public CmdKeyUserAuthenticationCanceled() : base()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            CmdParamsUserAuthenticationCanceled cmdParams = (CmdParamsUserAuthenticationCanceled)parameter;

            // Only the Busy state disables cancelling; every other state allows it.
            if (cmdParams.UserAuthneticationState == UserAuthenticationState.Busy)
                return false;

            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var messageManager = IoC.Resolve<IClassFactory>().Managers.MessageManager();

            CmdParamsUserAuthenticationCanceled cmdParams = (CmdParamsUserAuthenticationCanceled)parameter;

            // The canceled message goes out only for login dialogs and before the close message;
            // other dialogs are just closed.
            if (cmdParams.IsLogin)
                messageManager.Process(new AAKeyAuthenticationCanceledMessage());

            messageManager.Send(new CloseViewMessage(cmdParams.ViewType));
        }

        #endregion Methods
    }
}
