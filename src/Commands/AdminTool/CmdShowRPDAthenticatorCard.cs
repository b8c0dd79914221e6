using System.Windows.Input;
using Commands.CmdParameters.AdminTool;
using Commands.Base;
using IoCContainer;
using MessagesManager.Messages.ViewManager;
using Types.Views;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command shows the RPD authenticator card.
    /// </summary>
    public class CmdShowRPDAthenticatorCard : CmdBase, ICommand
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowRPDAthenticatorCard command.
        /// </summary>
        public CmdShowRPDAthenticatorCard()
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
            // Null is the only rejected input.
            if (parameter == null)
                return false;

            // The cast throws for any other type, so a wrong parameter type fails here.
            CmdParamsShowRPDAthenticatorCard cmdParameters = (CmdParamsShowRPDAthenticatorCard)parameter;

            return true;
        }

        /// <summary>
        /// Executes the show RPD Authenticator card process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsShowRPDAthenticatorCard.</param>
        public void OnExecute(object parameter)
        {
            // The guard is repeated for direct Execute calls.
            if (!OnCanExecute(parameter))
                return;

            CmdParamsShowRPDAthenticatorCard cmdParameters = (CmdParamsShowRPDAthenticatorCard)parameter;

            MessageManager.Send(new OpenViewMessage(ViewType.RPDAuthenticator));
        }
        #endregion
    }
}
