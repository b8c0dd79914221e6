/*
 * Deletes the selected system after three checks: a system is selected, it was not imported, and
 * the current user holds the DeleteSystem right.
 */
using Commands.CmdParameters.Systems;
using System;
using System.Windows.Input;
using Types.Services.Users.UserRights;

namespace Commands.Systems
{
    public class CmdDeleteSelectedSystems : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdDeleteSelectedSystems()
        {
            _CanExecuteMethod = new Predicate<object>(CanExecuteMethod);
            _ExecuteMethod = new Action<object>(ExecuteMethod);
        }
        #endregion

        #region Commands
        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null) return false;

            CmdParamsDeleteSelectedSystems cmdParamsDeleteSelectedSystems =
                (CmdParamsDeleteSelectedSystems)parameter;

            if (cmdParamsDeleteSelectedSystems.SelectedSystem == null)
                return false;

            // Imported systems cannot be deleted through this command, so it stays disabled for
            // them.
            if (cmdParamsDeleteSelectedSystems.SelectedSystem?.IsImported ?? true)
                return false;

            return true;
        }

        public void ExecuteMethod(object parameter)
        {
            if (!CanExecuteMethod(parameter))
                return;

            // The user right is checked only at execution, not in CanExecuteMethod. The command
            // can therefore look enabled and still return here without deleting.
            if (!Utilities.UserRightsUtils.CanPerformAction(UserRightItemType.DeleteSystem, true))
                return;

            CmdParamsDeleteSelectedSystems cmdParamsDeleteSelectedSystems =
                (CmdParamsDeleteSelectedSystems)parameter;

            ActionManager.SystemsActions.DeleteSelectedSystem(cmdParamsDeleteSelectedSystems.SelectedSystem);
        }
        #endregion
    }
}
