using Interfaces.ClassFactory;
using Commands.Base;
using Commands.CmdParameters.AdminTool;
using IoCContainer;
using Types.General;

namespace Commands.AdminTool
{
    /// <summary>
    /// Upload installation package command.
    /// </summary>
    public class CmdUploadNewVersion : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdUploadNewVersion command.
        /// </summary>
        public CmdUploadNewVersion()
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
            // A null parameter disables the command instead of throwing.
            if (parameter == null)
                return false;

            // The cast throws for any type other than CmdParamsUploadNewVersion.
            CmdParamsUploadNewVersion cmdParameters = (CmdParamsUploadNewVersion)parameter;
            // Preview and Get are read-only modes, so uploading is refused in them.
            if (cmdParameters.Mode == UIBehaviour.Preview || cmdParameters.Mode == UIBehaviour.Get)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the installation package uploadding process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsUploadNewVersion.</param>
        private void OnExecute(object parameter)
        {
            // The guard is repeated so a direct Execute call obeys the same mode rules.
            if (!OnCanExecute(parameter))
                return;

            CmdParamsUploadNewVersion cmdParameters = (CmdParamsUploadNewVersion)parameter;

            // Only the action manager is resolved here; the parameters are read but not passed on.
            IoC.Resolve<IClassFactory>().Managers.ActionManager();
        }
        #endregion
    }
}
