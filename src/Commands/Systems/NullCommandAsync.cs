/*
 * Provides a command that does nothing. It can always execute, ignores subscriptions to its change
 * event, and returns an already completed task from its async path.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Commands;

namespace Commands.Systems
{
    public class NullCommandAsync : ICommandAsync
    {
        #region Public Methods

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
        }
     
        /// <summary>
        /// The empty add and remove accessors discard every handler, so the event is never raised.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
          add { }
          remove { }
        }

        public Task ExecuteAsync(object parameter)
        {
            // Task.FromResult returns a completed Task<object> holding the parameter, so awaiting
            // it finishes at once.
            return  Task.FromResult(parameter);
        }
      
  
        #endregion

    }
}
