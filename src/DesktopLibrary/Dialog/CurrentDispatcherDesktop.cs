/*
 * Runs actions on a captured WPF dispatcher, passing parameters as the action's arguments:
 * RunAsync queues at Normal priority and returns at once, while RunSync blocks until the action
 * has run.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Interfaces.Misc;

namespace DesktopLibrary.Dialog
{
    public class CurrentDispatcherDesktop : IDispatcher
    {
        /// <summary>
        /// Read at construction, so this is the dispatcher of the thread that created the instance,
        /// created for that thread if it had none.
        /// </summary>
        private Dispatcher _Dispatcher = Dispatcher.CurrentDispatcher;
        public Dispatcher Dispatcher
        {
            get
            {
                return _Dispatcher;
            }
        }

        public void RunAsync<T>(Action<T> action, params object[] parameters)
        {
            _Dispatcher.BeginInvoke(action, DispatcherPriority.Normal, parameters);
        }

        public void RunSync<T>(Action<T> action, params object[] parameters)
        {
            _Dispatcher.Invoke(action, DispatcherPriority.Normal, parameters);
        }
    }
}
