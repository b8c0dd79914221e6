/*
 * Shows the list of backups for the CYMENEX given in the parameter, after checking that the value
 * is usable.
 */
using Commands.CmdParameters.Systems;
using System;
using System.Windows.Input;

namespace Commands.Systems
{
    /// <summary>
    /// Command that lists the backups of the CYMENEX chosen on the selection card.
    /// </summary>
    public class CmdRestoreBackupCYMENEXSelection : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdRestoreBackupCYMENEXSelection()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            // Casting null gives null, so a missing parameter reaches the null check below.
            CmdParamsRestoreBackupCYMENEXSelection cmdParamsRestoreBackupCYMENEXSelection = (CmdParamsRestoreBackupCYMENEXSelection)parameter;

            if (cmdParamsRestoreBackupCYMENEXSelection == null) return false;

            // Together these two tests reject null, empty and whitespace-only values, such as a
            // string of three spaces.
            if (string.IsNullOrEmpty(cmdParamsRestoreBackupCYMENEXSelection.CYMENEX)) return false;
            if (string.IsNullOrWhiteSpace(cmdParamsRestoreBackupCYMENEXSelection.CYMENEX)) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsRestoreBackupCYMENEXSelection cmdParamsRestoreBackupCYMENEXSelection =
                (CmdParamsRestoreBackupCYMENEXSelection)parameter;

            // The CYMENEX string is passed on exactly as given, without trimming.
            ActionManager.SystemsActions.ShowRestoreBackupList(cmdParamsRestoreBackupCYMENEXSelection.CYMENEX);
        }
        #endregion
    }
}
