/*
 * Saves DCS settings from a parameter object, which must hold a URL, a certificate ID and
 * environment information. The URL then gets a trailing slash, and every value, including the
 * record version and the close-view flag, goes to the customization actions in one call. The URL
 * is rewritten on the parameter object itself, so its caller sees the changed value.
 */
using System;
using Commands.CmdParameters.AdminTool;
using Commands.Base;
using IoCContainer;

namespace Commands.AdminTool
{
    /// <summary>
    /// Update DCS settings command.
    /// </summary>
    public class CmdUpdateDCSSettings : CmdBase
    {
        #region Constructors

        /// <summary>
        /// Both methods are private, so they run only through these delegate fields.
        /// </summary>
        public CmdUpdateDCSSettings()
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
            if (parameter == null)
            {
                return false;
            }

            CmdParamsUpdateDCSSettings cmdParameters = (CmdParamsUpdateDCSSettings)parameter;
            if (string.IsNullOrEmpty(cmdParameters.URL))
            {
                return false;
            }

            if (cmdParameters.DCSCertificateID == null)
            {
                return false;
            }

            if (cmdParameters.DCSDeploymentEnvironmentInformation == null)
            {
                return false;
            }

            // The parameter is rejected only when all three hold, so an environment with no URL
            // and no description still passes if it is flagged as changed.
            if (string.IsNullOrEmpty(cmdParameters.DCSDeploymentEnvironmentInformation.URL) &&
                string.IsNullOrEmpty(cmdParameters.DCSDeploymentEnvironmentInformation.Description) &&
                !cmdParameters.DCSDeploymentEnvironmentChanged)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the UpdateDCSSettings command.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsUpdateDCSSettings.</param>
        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsUpdateDCSSettings cmdParameters = (CmdParamsUpdateDCSSettings)parameter;

            // Only trailing spaces are removed; tabs and leading spaces stay. For example, "abc  "
            // becomes "abc" and then "abc/", while "abc/" stays as it is. A URL made only of
            // spaces passes the check above and ends up as "/".
            cmdParameters.URL = cmdParameters.URL.TrimEnd(new char[] { ' ' });
            if (!cmdParameters.URL.EndsWith("/"))
                cmdParameters.URL += "/";

            // The change flags and record version are passed exactly as the parameter holds them.
            ActionManager.CustomizationActions.UpdateDCSSettings(cmdParameters.URL, cmdParameters.DCSCertificateID, cmdParameters.DCSURLOrDescriptionChanged,
                                                                cmdParameters.DCSDeploymentEnvironmentChanged, cmdParameters.DCSDeploymentEnvironmentInformation, cmdParameters.CloseView, cmdParameters.RecordVersion);
        }
        #endregion
    }
}
