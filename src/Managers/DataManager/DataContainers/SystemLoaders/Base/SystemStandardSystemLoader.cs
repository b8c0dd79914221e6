/*
 * Loads a system as a queue of unstarted tasks that are added with AddTask during PrepareTasks.
 * BeginLoadSystem starts up to processor count minus one of them (at least one). After that, each
 * EndLoadSystemSectionMessage carrying this loader's context counts one finished section and
 * starts the next queued task. When the finished count equals the task count, EndLoadSystemMessage
 * is sent and the status becomes Loaded. One cancellation source lets BeginCloseSystem stop a
 * running load, and one lock guards the counters and the task starts.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CustomExceptions.General.Transceivers;
using Interfaces.DataContainers;
using Interfaces.DataContainers.SystemLoaders;
using Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.SystemLoader;
using Types.DataContainers.SystemLoaders;
using Managers.DataManager.DataContainers.SystemLoaders.SystemProgressProgressTrackers;

namespace Managers.DataManager.DataContainers.SystemLoaders.Base
{
    public class SystemStandardSystemLoader : ISystemLoader
    {
        private ISystemContext _SystemContext;
        private IDataContainer _DataContainer;
        private IMessageManager _MessageManager;
        /// <summary>
        /// Counts the section-end messages accepted for this context. Together with the task count
        /// it decides when loading is complete.
        /// </summary>
        private int _NumTasksDone;
        /// <summary>
        /// Also serves as the index of the next task to start: after 3 starts, the next one is at
        /// index 3.
        /// </summary>
        private int _NumTasksStarted;
        private SystemLoaderProgressTracker _ProgressTracker;
        /// <summary>
        /// Starts as an empty array, so the task count and TotalSteps read zero before any AddTask.
        /// </summary>
        private Task[] _LoaderTasks = new Task[0];
        /// <summary>
        /// Every task is created with this token, so a task whose token is cancelled before it runs
        /// does not execute its action.
        /// </summary>
        private CancellationToken _CancellationToken;
        private CancellationTokenSource _CancellationTokenSource;
        /// <summary>
        /// Replaced in the constructor by processor count minus one, with a floor of 1.
        /// </summary>
        private int _NumSimultaneousTasks = 1; // dft=1
        /// <summary>
        /// Shared by LaunchInitialTasks and the section-end handler, so that counter updates and
        /// task starts do not interleave.
        /// </summary>
        private object _LockObject = new object();

        #region constructors

        public SystemStandardSystemLoader(IMessageManager messageManager, ISystemContext systemContext)
        {
            _MessageManager = messageManager;
            _SystemContext = systemContext;
            // Read once from the context here; a null context throws at this line.
            _DataContainer = systemContext.DataContainer;

            _CancellationTokenSource = new CancellationTokenSource();
            _CancellationToken = _CancellationTokenSource.Token;

            CalculateNumberOfSimultaneousTasks();

            _ProgressTracker = new SystemLoaderProgressTracker();
            SetupProgressTracker();

            // Subscribes last, after the token and the tracker exist, because the handler reads
            // both.
            SubscribeToMessages();
        }

        #endregion

        #region properties

        public ISystemLoaderProgressTracker ProgressTracker
        {
            get { return _ProgressTracker; }
        }

        protected ISystemContext SystemContext
        {
            get { return _SystemContext; }
        }

        private IDataContainer DataContainer
        {
            get { return _DataContainer; }
        }

        protected IMessageManager MessageManager
        {
            get { return _MessageManager; }
        }

        protected Task[] LoaderTasks
        {
            get { return _LoaderTasks; }
            private set
            {
                _LoaderTasks = value;
                // AddTask assigns through this setter, so TotalSteps follows the task count as
                // tasks are added.
                SetupProgressTracker(); // setup progress info
            }
        }

        #endregion

        #region destructors

        #endregion

        #region methods

        /// <summary>
        /// Empty here, so a loader that does not override it queues no tasks.
        /// </summary>
        public virtual void PrepareTasks()
        {
        }

        public virtual void BeginLoadSystem()
        {
            // Tasks must be queued before the launch, which reads the task count once under the
            // lock.
            PrepareTasks();

            LaunchInitialTasks();
        }

        public void BeginCloseSystem()
        {
            // Only a load in progress is cancelled. The status becomes CancelPending, the request
            // message is sent, and then the token is cancelled. A system that is already Loaded
            // gets BeginCloseSystemMessage instead; any other status sends nothing.
            if (_ProgressTracker.LoadedStatus == SystemLoadedStatus.Loading)
            {
                if (_ProgressTracker.LoadedStatus != SystemLoadedStatus.CancelPending)
                {
                    _ProgressTracker.LoadedStatus = SystemLoadedStatus.CancelPending;
                    MessageManager.Send(new SystemLoadingRequestCancelMessage(SystemContext));
                    _CancellationTokenSource.Cancel();
                }
            }

            if (_ProgressTracker.LoadedStatus == SystemLoadedStatus.Loaded)
                MessageManager.Send(new BeginCloseSystemMessage(SystemContext));
        }

        /// <summary>
        /// Returns true on every check after cancellation. The first check sets
        /// LoadingCancelled and sends the cancelled message once.
        /// </summary>
        protected bool CancellationRequested()
        {
            if (_CancellationToken.IsCancellationRequested)
            {
                if (ProgressTracker.LoadedStatus != SystemLoadedStatus.LoadingCancelled)
                {
                    _ProgressTracker.LoadedStatus = SystemLoadedStatus.LoadingCancelled;
                    MessageManager.Send(new SystemLoadingCancelledMessage(SystemContext));
                }

                return true;
            }
            return false;
        }

        protected void AddTask(Action action)
        {
            // Array.Resize allocates a longer array and copies the old one into it. The result is
            // assigned through LoaderTasks, so two tasks become three and TotalSteps becomes 3.
            // The new task is created but not started.
            Task[] tasks = _LoaderTasks;
            Array.Resize(ref tasks, tasks.Length + 1);
            tasks[tasks.Length - 1] = new Task(action, _CancellationToken);
            LoaderTasks = tasks;
        }

        /// <summary>
        /// Loads a section that no server operation may serve (the dispatcher then throws
        /// NotSupportedException, or the transceiver holds no dispatcher for it): such a section is
        /// left unloaded and the system opens without it.
        /// </summary>
        protected static async Task<bool> TryLoadSectionAsync(Func<Task> load)
        {
            // Any other exception propagates through the returned task; only the two listed types
            // become false.
            try
            {
                await load();
                return true;
            }
            catch (Exception e) when (e is NotSupportedException || e is DispatcherNotLoadedException)
            {
                return false;
            }
        }

        #region private 

        private void SubscribeToMessages()
        {
            // Each loader subscribes itself, and the handler ignores messages whose context is not
            // this loader's.
            MessageManager.Subscribe<EndLoadSystemSectionMessage>(OnEndLoadSystemSection);
        }

        private void LaunchInitialTasks()
        {
            // The status is set and the begin message sent before any task starts, so section-end
            // messages arrive after Loading is in place.
            ProgressTracker.LoadedStatus = SystemLoadedStatus.Loading;
            MessageManager.Send(new BeginLoadSystemMessage(SystemContext));

            // With no tasks, none start, and Loaded is never reached here, because completion is
            // only counted from section messages.
            // Under the lock that the section ends take, so a section that ends at once starts the
            // next task only after these are started and counted.
            lock (_LockObject)
            {
                // With 8 processors, the limit is 7. If there are 3 tasks, all 3 start now. If
                // there are 10, 7 start now and the other 3 wait for section ends.
                int n = Math.Min(GetNumSimultanousTasks(), GetNumTasks());
                for (int i = 1; i <= n; i++)
                {
                    _NumTasksStarted++;
                    _LoaderTasks[i - 1].Start();
                }
            }
        }

        private bool MoreTasksPending()
        {
            // Returns false after cancellation even when queued tasks remain, so no new task is
            // started.
            if (CancellationRequested())
                return false;

            return GetNumTasksStarted() < GetNumTasks();
        }

        private void StartOneMoreTask()
        {
            if (CancellationRequested())
                return;

            _NumTasksStarted++;
            // The counter was just incremented, so the counter minus one indexes the next
            // unstarted task. After 7 starts, the eighth task is at index 7.
            _LoaderTasks[GetNumTasksStarted() - 1].Start();
        }

   

        private int GetNumTasks()
        {
            return _LoaderTasks.Length;
        }

        private int GetNumTasksDone()
        {
            return _NumTasksDone;
        }

        private int GetNumTasksStarted()
        {
            return _NumTasksStarted;
        }

        private int GetNumSimultanousTasks()
        {
            return _NumSimultaneousTasks;
        }

        private void SetupProgressTracker()
        {
            // CompletedSteps mirrors the done counter. For example, 4 of 10 sections gives
            // CompletedSteps 4 and TotalSteps 10.
            _ProgressTracker.TotalSteps = _LoaderTasks.Length;
            _ProgressTracker.CompletedSteps = GetNumTasksDone();
        }

        private void CalculateNumberOfSimultaneousTasks()
        {
            // With 1 processor this gives 0, which is raised to 1.
            _NumSimultaneousTasks = Environment.ProcessorCount - 1;
            if (_NumSimultaneousTasks < 1)
                _NumSimultaneousTasks = 1;
        }

        private void OnEndLoadSystemSection(EndLoadSystemSectionMessage msg)
        {
            // After cancellation nothing is counted any more, so the status is never set to
            // Loaded.
            if (CancellationRequested())
                return;
            // Compared by reference, so only a message carrying this exact context object counts.
            if (msg.SystemContext != SystemContext)
                return;
            lock (_LockObject)
            {
                _NumTasksDone++;
                SetupProgressTracker();

                // Each accepted section end frees one slot for the next queued task. At the last
                // section, nothing remains to start.
                if (MoreTasksPending())
                    StartOneMoreTask();

                // Loaded is set only here. For example, 10 tasks need 10 accepted section messages
                // before EndLoadSystemMessage is sent.
                if (GetNumTasksDone() == GetNumTasks())
                {
                    MessageManager.Send(new EndLoadSystemMessage(SystemContext));
                    ProgressTracker.LoadedStatus = SystemLoadedStatus.Loaded;
                }
            }
        }

        #endregion

        #endregion
    }
}
