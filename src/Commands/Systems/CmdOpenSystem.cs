/*
 * Opens the system selected in the search frame. The selection must pass the usage and
 * installation checks, and the user must hold the OpenCloseSystem right.
 */
using Commands.CmdParameters.Systems;
using System;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;


namespace Commands.Systems
{
    public class CmdOpenSystem : Base.CmdBase
    {
        #region Constructors
        public CmdOpenSystem()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
                return false;

            var cmdParams = (CmdParamsOpenSystem)parameter;

            if (cmdParams.SelectedSystem == null)
                return false;

            // The command is enabled only from the system search frame.
            if (cmdParams.CurrentFrameType != FrameType.System_SearchSystem)
                return false;

            // A system that UseInformation reports as in use cannot be opened.
            if (cmdParams.SelectedSystem.UseInformation.InUse)
                return false;

            // In Express and Factory installations, opening is refused while a system is active.
            // Other installation types allow another system to be opened.
            if (ApplicationContextService.Installation.InstallationType.IsExpress() || ApplicationContextService.Installation.InstallationType.IsFactory())
            {
                if (ApplicationContextService.Systems.OpenedSystems.ActiveSystem != null)
                    return false;
            }

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The right is checked only at execution, so the command may look enabled and still
            // return here.
            if (!Utilities.UserRightsUtils.CanPerformAction(UserRightItemType.OpenCloseSystem, true))
                return;

            var cmdParams = (CmdParamsOpenSystem)parameter;

            ActionManager.SystemsActions.TryToOpenSystem(cmdParams.SelectedSystem);
        }
        #endregion
    }
}
