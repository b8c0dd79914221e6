/*
 * Changes the state of a locking item on a system. It forwards the system, the locking type and
 * the current state from CmdParamsChangeSystemLockingItemStatus to the systems actions, which it
 * reaches through the IoC container.
 */
using Commands.CmdParameters.Systems;
using System;
using System.Windows.Input;

namespace Commands.Systems
{
    public class CmdChangeSystemLockingItemStatus : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdChangeSystemLockingItemStatus()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Methods
        public bool OnCanExecute(object parameter)
        {
            // Only null is rejected, so any non-null object enables the command and is then cast
            // without further checks in OnExecute.
            if (parameter == null) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsChangeSystemLockingItemStatus cmdParamsChangeSystemLockingItemStatus =
                (CmdParamsChangeSystemLockingItemStatus)parameter;

            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().SystemsActions.ChangeSystemLockingItemState(
                cmdParamsChangeSystemLockingItemStatus.System,
                cmdParamsChangeSystemLockingItemStatus.SystemLockingType, cmdParamsChangeSystemLockingItemStatus.CurrentState);
        }
        #endregion
    }
}
