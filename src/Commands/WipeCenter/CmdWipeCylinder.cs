/*
 * Starts wiping a cylinder through the wipe-center actions; the command is always enabled and
 * ignores its parameter.
 */
using Commands.Base;
using System.Windows.Input;

namespace Commands.WipeCenter
{
    public class CmdWipeCylinder : CmdBase, ICommand
    {
        #region Constructors

        public CmdWipeCylinder()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        private bool OnCanExecute(object parameter)
        {
            // Returns true unconditionally, so the guard in OnExecute always lets the wipe run.
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ClassFactory.Managers.ActionManager().WipeCenterActions.WipeCylinder();
        }

        #endregion Methods
    }
}
