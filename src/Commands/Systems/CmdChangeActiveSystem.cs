/*
 * Switches the application's active system to the one carried by a CmdParamsChangeActiveSystem.
 * Can-execute and execute run the same guard, and the switch itself is handed to the systems
 * actions.
 */
using Commands.CmdParameters.Systems;
using System;
using System.Windows.Input;
using Interfaces.ClassFactory;


namespace Commands.Systems
{
    public class CmdChangeActiveSystem : Base.CmdBase, ICommand
    {
        #region Constructors
        public CmdChangeActiveSystem()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            CmdParamsChangeActiveSystem cmdParamsChangeActiveSystem =
                (CmdParamsChangeActiveSystem)parameter;

            if (cmdParamsChangeActiveSystem == null)
                return false;

            if (cmdParamsChangeActiveSystem.SystemContext == null)
                return false;

            // Choosing the system that is already active is refused, so re-selecting it does not
            // start a switch.
            if (ApplicationContextService.Systems.OpenedSystems.ActiveSystem == cmdParamsChangeActiveSystem.SystemContext)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            // The guard is repeated here, so a direct call with a null or already-active context
            // returns without switching.
            if (!OnCanExecute(parameter))
                return;

            CmdParamsChangeActiveSystem cmdParamsChangeActiveSystem =
                (CmdParamsChangeActiveSystem)parameter;

            ClassFactory.Managers.ActionManager().SystemsActions.ChangeActiveSystem(cmdParamsChangeActiveSystem.SystemContext);
        }
        #endregion
    }
}
