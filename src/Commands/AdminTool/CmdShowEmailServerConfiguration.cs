using Commands.Base;
using Commands.CmdParameters;
using MessagesManager;
using MessagesManager.Messages.ViewManager;
using Types.Views;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command opens the email server configuration view for authorised callers only.
    /// </summary>
    public class CmdShowEmailServerConfiguration : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdShowEmailServerConfiguration command.
        /// </summary>
        public CmdShowEmailServerConfiguration()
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
            // A null parameter or one of another type yields false, not an exception.
            return (parameter as AuthorizableCmdParams)?.IsAuthorized ?? false;
        }

        /// <summary>
        /// Executes the show email server configuration process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is AuthorizableCmdParams.</param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The view is opened by message, so this command holds no reference to it.
            MessageManager.Send(new OpenViewMessage(ViewType.EmailServerConfigurationView));
        }
        #endregion
    }
}
