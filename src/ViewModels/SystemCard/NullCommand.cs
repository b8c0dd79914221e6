using System;
using Interfaces.Commands;

namespace ViewModels.SystemCard
{
    /// <summary>
    /// A command that is never enabled and does nothing: the place of a button a screen does not
    /// offer.
    /// </summary>
    public class NullCommand : ICommandBase
    {
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => false;

        public void Execute(object parameter)
        {
        }

        public void Refresh()
        {
        }
    }
}
