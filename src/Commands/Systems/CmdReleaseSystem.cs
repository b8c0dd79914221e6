/*
 * Enables releasing a selected system only when it is marked in use and is not among the systems
 * opened in this application. The second check goes through the application context service, and
 * any exception it raises is logged and shown to the user.
 */
using Commands.CmdParameters.Systems;
using CustomExceptions.General.Transceivers;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using System;
using System.Windows.Input;
using Types.Views;

namespace Commands.Systems
{
    public class CmdReleaseSystem : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdReleaseSystem()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns whether the system's ID is among the opened systems. A
        /// DispatcherNotLoadedException is logged, shown and rethrown, wrapped with the same
        /// dispatcher name, so it still reaches the caller. Any other exception is logged, shown
        /// and treated as not opened.
        /// </summary>
        bool IsSystemCurrentlyOpenedByTheUser(ISystem system)
        {
            try
            {
                var applicationContextService = ServiceManager.GetService<IApplicationContextService>();

                return applicationContextService.Systems.OpenedSystems.IsSystemOpened(system.ID);
            }
            catch (DispatcherNotLoadedException ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);

                throw new DispatcherNotLoadedException(ex.DispatcherName, ex);
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);


                return false;
            }
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            var cmdParamsReleaseSystem = (CmdParamsReleaseSystem)parameter;

            if (cmdParamsReleaseSystem.SelectedSystem == null)
                return false;

            if (!cmdParamsReleaseSystem.SelectedSystem.UseInformation.InUse)
                return false;

            // A system opened by this application is excluded. Because lookup errors count as not
            // opened, they leave the command enabled.
            if (IsSystemCurrentlyOpenedByTheUser(cmdParamsReleaseSystem.SelectedSystem))
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            MessageDialog.ShowUnderConstruction(Strings.StringHelper.StringGroups.StringGroup_Misc.FeatureUnderConstruction);
        }
        #endregion
    }
}
