using Interfaces.ClassFactory;
using Commands.Base;
using Commands.CmdParameters.AdminTool;
using CustomizationServices.Generic;
using Interfaces.Services;
using IoCContainer;

namespace Commands.AdminTool
{
    /// <summary>
    /// This command saves the deployment environment chosen in the admin tool.
    /// </summary>
    public class CmdSaveSelectedDeployEnvironment : CmdBase
    {
		#region Constructor
		/// <summary>
		/// Create a new instance of CmdSaveSelectedDeployEnvironment command.
		/// </summary>
		public CmdSaveSelectedDeployEnvironment()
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
            // Null is the only rejected input; any non-null value is accepted once the cast
            // succeeds.
            if (parameter == null)
            {
                return false;
            }

            // The cast throws for any type other than CmdParamsSaveSelectedDeployEnvironment, so a
            // wrong type fails loudly here.
            var cmdParameters = (CmdParamsSaveSelectedDeployEnvironment)parameter;

            return true;
        }

        /// <summary>
        /// Executes the save selected deploy environment process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsSaveSelectedDeployEnvironment.</param>
        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            var cmdParameters = (CmdParamsSaveSelectedDeployEnvironment)parameter;

            // Only the deployment environment changes, under the version of the DCS settings read.
            var environment = new DCSDeploymentEnvironmentInformation { Description = cmdParameters.DCSDeployEnvironment.Description, URL = cmdParameters.DCSDeployEnvironment.HRef };
            int recordVersion = ServiceManager.GetService<IConfigurationService>().GetConfigurationDataDCS().RecordVersion;
            IoC.Resolve<IClassFactory>().Managers.ActionManager().CustomizationActions.UpdateDCSSettings(null, null, false, true, environment, false, recordVersion);
        }
        #endregion
    }
}
