/*
 * Runs actions on the WPF application's dispatcher, passing parameters as the action's arguments:
 * RunAsync queues at Normal priority and returns at once, while RunSync waits until the action has
 * run there.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Interfaces.Misc;

namespace DesktopLibrary.Dialog
{
    public class DispatcherDesktop : IDispatcher
    {        
        /// <summary>
        /// Read at construction, so Application.Current must exist by then or this initializer
        /// throws.
        /// </summary>
        private Dispatcher _Dispatcher = Application.Current.Dispatcher;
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
