/*
 * Saves the DCS URL and certificate through the same customization call as CmdUpdateDCSSettings,
 * adding a trailing slash to the URL first. Its checks need only a URL, a certificate ID and
 * non-null environment information. Unlike that command, it doesn't reject an environment with
 * neither URL nor description. The parameter's URL is rewritten in place.
 */
using System;
using Commands.CmdParameters.AdminTool;
using Commands.Base;
using IoCContainer;

namespace Commands.AdminTool
{
    /// <summary>
    /// Update the URL and Certificate DCS settings command.
    /// </summary>
    public class CmdUpdateDCSUrlAndCertificate : CmdBase
    {
        #region Constructors

        /// <summary>
        /// The private methods are reachable only through these delegates.
        /// </summary>
        public CmdUpdateDCSUrlAndCertificate()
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

            // Null environment information is rejected, but its contents are not checked here.
            if (cmdParameters.DCSDeploymentEnvironmentInformation == null)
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

            // Only trailing spaces are removed: "abc " turns into "abc/", and a URL already ending
            // in "/" gets no second one.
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
