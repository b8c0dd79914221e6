using System;

namespace Interfaces.Misc
{
    /// <summary>
    /// Interfaces for Dispatcher service
    /// </summary>
    public interface IDispatcher
    {
        /// <summary>
        /// Runs the action on the dispatcher, without waiting or waiting for it to finish.
        /// </summary>
        void RunAsync<T>(Action<T> action, object[] parameters);

        void RunSync<T>(Action<T> action, object[] parameters);
    }
}
