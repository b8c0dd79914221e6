/*
 * Shows the wipe center through the wipe-center actions; the command is always enabled and ignores
 * its parameter.
 */
using Commands.Base;
using System.Windows.Input;

namespace Commands.WipeCenter
{
    public class CmdShowWipeCenter : CmdBase, ICommand
    {
        #region Constructors

        public CmdShowWipeCenter()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            // With no condition here, the guard in OnExecute never returns early.
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ClassFactory.Managers.ActionManager().WipeCenterActions.ShowWipeCenter();
        }

        #endregion Methods
    }
}
