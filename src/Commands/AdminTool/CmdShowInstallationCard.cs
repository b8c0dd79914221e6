using Commands.CmdParameters.AdminTool;
using Commands.Base;
using IoCContainer;
using MessagesManager;
using Parameters;
using Types.General;
using Types.Views;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command opens the detail card of one installation.
    /// </summary>
    public class CmdShowInstallationCard : CmdBase
    {
        #region Constructors
        /// <summary>
        /// Create a new instance CmdShowInstallationCard command.
        /// </summary>
        public CmdShowInstallationCard()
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
        /// <returns></returns>
        private bool OnCanExecute(object parameter)
        {
            // A null parameter disables the command rather than throwing.
            if (parameter == null)
            {
                return false;
            }

            // The cast throws for any type other than CmdParamsShowInstallationCard.
            CmdParamsShowInstallationCard cmdParameters = (CmdParamsShowInstallationCard)parameter;
            // A card cannot be shown without an installation.
            if (cmdParameters.Installation == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the show installation card process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsShowInstallationCard.</param>
        private void OnExecute(object parameter)
        {
            // The guard is repeated so a direct Execute call cannot pass a null installation.
            if (!OnCanExecute(parameter))
                return;

            CmdParamsShowInstallationCard cmdParameters = (CmdParamsShowInstallationCard)parameter;

            ActionManager.InstallationActions.ShowInstallationCard(cmdParameters.Installation);
        }
        #endregion
    }
}
