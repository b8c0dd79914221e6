using System;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Dialogs;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.Commands;
using Types.General;

namespace Commands.Base
{
    /// <summary>
    /// Base of the commands: a derived command hands its delegates to the fields below and this
    /// class runs them for ICommand. The static factory and command manager are set once at
    /// startup. Bound properties of a command (such as a menu entry's visibility) notify through
    /// the base.
    /// </summary>
    public abstract class CmdBase : NotifyPropertyChangedBase, ICommandBase
    {
        #region Dependencies

        public static IWPFCommandManager WPFCommandManager { get; set; }

        public static IClassFactory ClassFactory { get; set; }

        protected IActionManager ActionManager => ClassFactory.Managers.ActionManager();

        protected IMessageManager MessageManager => ClassFactory.Managers.MessageManager();

        protected IParameterManager ParameterManager => ClassFactory.Managers.ParameterManager();

        protected IJobManager JobManager => ClassFactory.Managers.JobManager();

        protected IServiceManager ServiceManager => ClassFactory.Managers.ServiceManager();

        protected IApplicationContextService ApplicationContextService => ServiceManager.GetService<IApplicationContextService>();

        protected IMessageDialog MessageDialog => ClassFactory.Dialogs.GenerateMessageDialog();

        #endregion

        #region Delegates

        /// <summary>
        /// The task-returning form of the execute delegate.
        /// </summary>
        public delegate Task TaskMethod(object parameter);

        /// <summary>
        /// Decides whether the command is enabled; a command without one is always enabled.
        /// </summary>
        protected Predicate<object> _CanExecuteMethod;

        protected Action<object> _ExecuteMethod;

        /// <summary>
        /// Used instead of _ExecuteMethod when set.
        /// </summary>
        protected TaskMethod _ExecuteTaskMethod;

        /// <summary>
        /// With a job type set, the command is disabled while a job of that type runs, and the
        /// task-returning execute runs as such a job.
        /// </summary>
        protected JobType _JobType;

        #endregion

        #region ICommand

        public event EventHandler CanExecuteChanged
        {
            add { WPFCommandManager.RequerySuggested += value; }
            remove { WPFCommandManager.RequerySuggested -= value; }
        }

        public virtual bool CanExecute(object parameter)
        {
            if (_JobType != JobType.Unknown && JobManager.ExistJobByType(_JobType))
            {
                return false;
            }

            return _CanExecuteMethod == null || _CanExecuteMethod(parameter);
        }

        /// <summary>
        /// The synchronous delegate runs in the caller's call; the task-returning one is started
        /// and not awaited.
        /// </summary>
        public virtual void Execute(object parameter)
        {
            if (_ExecuteTaskMethod == null)
            {
                _ExecuteMethod?.Invoke(parameter);
                return;
            }

            StartExecuteAsync(parameter);
        }

        private async void StartExecuteAsync(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        public async Task ExecuteAsync(object parameter)
        {
            if (_ExecuteTaskMethod == null)
            {
                _ExecuteMethod?.Invoke(parameter);
                return;
            }

            if (_JobType == JobType.Unknown)
            {
                await _ExecuteTaskMethod(parameter);
                return;
            }

            // Disposing the job finalizes it, whether the task ends or throws.
            using (JobManager.StartJob(_JobType))
            {
                await _ExecuteTaskMethod(parameter);
            }
        }

        /// <summary>
        /// Makes every command check again whether it can execute.
        /// </summary>
        public void Refresh()
        {
            WPFCommandManager.InvalidateRequerySuggested();
        }

        #endregion
    }
}
