/*
 * Command that loads the C-key PIN/PUK list for the active system and then shows it as a fixed
 * report. OnCanExecute always returns true, so the real gate in OnExecute is the user right for
 * selecting that list, checked with the flag set to true. The loaded result is kept in the shared
 * CKeys application context. The report is shown through the fixed report actions only when that
 * stored result is not null.
 */
using Commands.Base;
using System;
using System.Windows;
using Types.Services.Users.UserRights;
using Utilities;
using IoCContainer;
using Interfaces.FixedReports;
using Interfaces.Services.ApplicationContext.SubInterfaces;

namespace Commands.CKeyList
{
    /// <summary>
    /// Defines the <see cref="CmdShowCKeyPINPUKListReport" />
    /// </summary>
    public class CmdShowCKeyPINPUKListReport : CmdBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdShowCKeyPINPUKListReport"/> class.
        /// </summary>
        public CmdShowCKeyPINPUKListReport()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #region methods

        /// <summary>
        /// The OnCanExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The OnExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        private async void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            if (!UserRightsUtils.CanPerformAction(UserRightItemType.CKeyPinPukListSelection, true))
            {
                return;
            }

            IApplicationContextServiceCKey CKeys = ApplicationContextService.CKeys;

            IPinPukListResult result = await ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CKeysActions.GetPinPukListAsync();

            // The result is stored before the null test, so a null result replaces whatever list
            // the context held, and then no report is shown.
            CKeys.PinPukListResult = result;

            if (ApplicationContextService.CKeys.PinPukListResult == null)
            {
                return;
            }

            await ClassFactory.Managers.ActionManager().FixedReportsActions.ShowCKeyPINPUKListReport();
        }

        #endregion methods
    }
}
