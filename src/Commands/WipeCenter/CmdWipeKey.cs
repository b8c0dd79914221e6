/*
 * Starts wiping a key through the wipe-center actions; the command is always enabled and ignores
 * its parameter.
 */
using Commands.Base;
using System.Windows.Input;

namespace Commands.WipeCenter
{
    public class CmdWipeKey : CmdBase, ICommand
    {
        #region Constructors

        public CmdWipeKey()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            // No condition applies, so the guard in OnExecute never blocks the key wipe.
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ClassFactory.Managers.ActionManager().WipeCenterActions.WipeKey();
        }

        #endregion Methods
    }
}
