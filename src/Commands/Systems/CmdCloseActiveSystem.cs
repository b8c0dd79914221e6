/*
 * Closes the active system under the UI process indicator. Before that it asks the active system's
 * pending-changes saver whether leaving is allowed. OnExecute is the async void entry point; it
 * awaits ExecuteAsync, which holds the whole flow.
 */
using Interfaces.Commands;
using Interfaces.Managers;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Types.General;

namespace Commands.Systems
{
    public class CmdCloseActiveSystem : Base.CmdBase, ICommandAsync, ICommand
    {
        #region Attributes
        /// <summary>
        /// Runs the close call as a tracked JobType.System process.
        /// </summary>
        private readonly IUiProcessIndicator _uiProcessIndicator;
        #endregion

        #region Constructors
        public CmdCloseActiveSystem(IUiProcessIndicator uiProcessIndicator)
        {
            _uiProcessIndicator = uiProcessIndicator;

            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            if (ApplicationContextService.Systems.OpenedSystems.ActiveSystem == null)
                return false;

            return true;
        }

        public async void OnExecute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        public async Task ExecuteAsync(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

			// Code to check if new Lockchart marks have been saved to the system before it is closed
			var pendingChangesSaver = ApplicationContextService.Systems.OpenedSystems.ActiveSystem.LockchartPendingChangesSaver;
			// The saver is optional. When the active system has none, ValueOr supplies a completed
			// true and closing goes ahead without asking.
			var canLeave = await pendingChangesSaver
				.Map(s => s.CanLeave())
				.ValueOr(Task.FromResult(true));
			// A false answer leaves the system open and skips the close entirely.
			if (canLeave == false)
			{
				return;
			}

			await _uiProcessIndicator.ExecuteAsync(() => ClassFactory.Managers.ActionManager().SystemsActions.CloseCurrentSystemAsync(),
            JobType.System);
        }
        #endregion
    }
}
