using System;
using System.Windows.Input;

namespace Commands.Systems
{
    /// <summary>
    /// Command that shows the card for choosing the CYMENEX whose backups are to be restored; it is
    /// always executable.
    /// </summary>
    public class CmdShowRestoreBackupCYMENEXSelectionCard : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdShowRestoreBackupCYMENEXSelectionCard()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ActionManager.SystemsActions.ShowRestoreBackupCYMENEXSelectionCard();
        }
        #endregion
    }
}
