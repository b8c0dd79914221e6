using System;
using System.Windows.Input;
using ViewModels.SystemCard;

namespace ViewModels
{
    /// <summary>
    /// Runs an asynchronous action with the command's parameter; the command is disabled while the
    /// action runs, so it is not started twice.
    /// </summary>
    public class UiAsyncCommandWithProgressIndicator<T> : ICommand
    {
        private readonly IAsyncAction<T> _action;
        private bool _running;

        private UiAsyncCommandWithProgressIndicator(IAsyncAction<T> action)
        {
            _action = action;
        }

        public event EventHandler CanExecuteChanged;

        public static ICommand Create(IAsyncAction<T> action) => new UiAsyncCommandWithProgressIndicator<T>(action);

        public bool CanExecute(object parameter) => !_running && parameter is T;

        public async void Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }

            SetRunning(true);
            try
            {
                await _action.ExecuteAsync((T)parameter);
            }
            finally
            {
                SetRunning(false);
            }
        }

        private void SetRunning(bool running)
        {
            _running = running;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
