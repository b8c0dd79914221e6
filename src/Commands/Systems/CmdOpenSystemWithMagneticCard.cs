/*
 * Tries to open a system by magnetic card through the systems actions. The command is always
 * enabled and takes no input.
 */
using System;

namespace Commands.Systems
{
    public class CmdOpenSystemWithMagneticCard : Base.CmdBase
    {
        #region Constructors
        public CmdOpenSystemWithMagneticCard()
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
            // The guard always passes, so every call reaches the action.
            if (!OnCanExecute(parameter))
                return;

            ClassFactory.Managers.ActionManager().SystemsActions.TryToOpenSystemWithMagneticCard();
        }
        #endregion
    }
}
