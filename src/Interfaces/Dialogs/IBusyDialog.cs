/*
 * AddTask returns the Guid that later identifies the same task to RemoveTask or UpdateTask.
 */
using System;

namespace Interfaces.Dialogs
{
    public interface IBusyDialog
    {
        #region Methods
        Guid AddTask(string taskText);
        void RemoveTask(Guid id);
        void UpdateTask(Guid id, string newTaskText); 
        #endregion
    }
}
