/*
 * Discards the system being created by handing off to the systems actions. The command takes no
 * input and is always executable.
 */
using System;
using System.Windows.Input;

namespace Commands.Systems
{
    public class CmdDiscardCreateNewSystem : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdDiscardCreateNewSystem()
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

            // The parameter is ignored, so the value bound to this command has no effect on what
            // is discarded.
            ClassFactory.Managers.ActionManager().SystemsActions.DiscardCreateNewSystem();
        }
        #endregion
    }
}
