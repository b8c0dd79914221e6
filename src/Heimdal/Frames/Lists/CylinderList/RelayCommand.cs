/*
 * Wraps a delegate as an ICommand that is always executable and casts the command parameter to T
 * before calling it.
 */
using System;
using System.Windows.Input;

namespace Heimdal.Frames.Lists.CylinderList
{
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public RelayCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        /// <summary>
        /// Lets derived classes raise CanExecuteChanged, which nothing in this class does.
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
