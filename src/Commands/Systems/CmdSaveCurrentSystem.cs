/*
 * Saves the active system, but only when a system is active and it reports pending changes. Each
 * step looks up the application context service afresh through the class factory's service
 * manager.
 */
using System;
using System.Windows.Input;

namespace Commands.Systems
{
    public class CmdSaveCurrentSystem : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdSaveCurrentSystem()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            if (ClassFactory.Managers.ServiceManager().GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>().Systems.OpenedSystems.ActiveSystem == null)
                return false;

            // With no pending changes there is nothing to save, so the command stays disabled.
            if (!ClassFactory.Managers.ServiceManager().GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>().Systems.OpenedSystems.ActiveSystem.PendingChanges)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            // The active system is read again after the guard rather than reused from it. It is
            // then passed to SystemActions to reach that system's save actions.
            var systemContext = ClassFactory.Managers.ServiceManager().GetService<Interfaces.Services.ApplicationContext.IApplicationContextService>().Systems.OpenedSystems.ActiveSystem;

            ClassFactory.Managers.ActionManager().SystemActions(systemContext).SaveSystemActions.SaveSystem();
        }
        #endregion
    }
}
