using Commands.Base;
using Commands.CmdParameters.AdminTool;
using IoCContainer;
using MessagesManager;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.General;
using Parameters;
using ParametersManager.Parameters.Admintool;
using Types.Entities.Users;
using Types.General;
using Types.Views;

namespace Commands.AdminTool
{
    /// <summary>
    /// Test eail server configuration for AdminTool.
    /// </summary>
    public class CmdTestEmailServerConfiguration : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdTestEmailServerConfiguration command.
        /// </summary>
        public CmdTestEmailServerConfiguration()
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
        private bool OnCanExecute(object parameter)
        {
            // A null parameter disables the test.
            if (parameter == null)
                return false;

            var cmdParameters = (CmdParamsTestEmailServerConfiguration)parameter;
            // A server name is needed before a connection can be tried.
            if (string.IsNullOrEmpty(cmdParameters.EmailServer))
                return false;

            // Zero and negative ports are refused; no upper bound is checked, so values above
            // 65535 pass.
            if (cmdParameters.EmailServerPort <= 0)
                return false;
            return true;
        }

        /// <summary>
        /// Executes the test email server configuration process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsTestEmailServerConfiguration.</param>
        private void OnExecute(object parameter)
        {
            // The guard is repeated so a direct Execute call never tests with an empty host or a
            // bad port.
            if (!OnCanExecute(parameter))
                return;

            CmdParamsTestEmailServerConfiguration cmdParameters = (CmdParamsTestEmailServerConfiguration)parameter;

            // The host and port are passed unchanged; any trimming or validation is left to the
            // action.
            ActionManager.CustomizationActions.TestEmailServerConnection(cmdParameters.EmailServer, cmdParameters.EmailServerPort);
        }
        #endregion
    }
}
