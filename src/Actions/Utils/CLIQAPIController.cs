/*
 * Polls attached hardware elements on background threads and raises events when one appears or
 * disappears. Each of seven detections owns a BackgroundWorker field. A RaiseAnEventWhen... method
 * starts that worker unless it is busy. Its DoWork handler sleeps KTime milliseconds, then queries
 * either the static RemotePDManager or the lazily resolved ICLIQAPIService, and repeats until the
 * awaited state is seen or cancellation is requested. Its RunWorkerCompleted handler turns the
 * outcome into a success event or the matching OnCanceled... event. Port-based loops close any
 * open communication before and after each query, so the static ComPortManager state is shared by
 * all of them.
 */
namespace Actions.Utils
{
    /// <summary>
    /// Class used for controlling CLIQAPI service
    /// </summary>
    public class CLIQAPIController
    {
        /// <summary>
        /// Constant for time between tries
        /// </summary>
        private const int KTime = 200;

        #region Fields

        /// <summary>
        /// One worker per detection. Each stays null until its RaiseAnEventWhen... method first
        /// runs. It is replaced by a fresh instance on every later start once the previous one is
        /// no longer busy. The start, cancel and IsSomeTaskRunning checks treat null as idle.
        /// </summary>
        private global::System.ComponentModel.BackgroundWorker BackgroundWorkerForDetectWhenRemotePDIsRemoved;

        private global::System.ComponentModel.BackgroundWorker BackgroundWorkerForDetectWhenRemotePDIsInserted;

        private global::System.ComponentModel.BackgroundWorker BackgroundWorkerForDetectWhenCylinderIsRemoved;

        private global::System.ComponentModel.BackgroundWorker BackgroundWorkerForDetectWhenCylinderIsInserted;

        private global::System.ComponentModel.BackgroundWorker BackgroundWorkerForDetectWhenKeyInPort2IsRemoved;

        private global::System.ComponentModel.BackgroundWorker BackgroundWorkerForDetectWhenKeyInPort2IsInserted;

        /// <summary>
        /// Unlike the other six detections, this one ends successfully only on a token key identity
        /// that passes the programming mode, FCode and Group/UID checks in its DoWork handler.
        /// </summary>
        private global::System.ComponentModel.BackgroundWorker BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted;

        /// <summary>
        /// The service of CLIQAPI
        /// </summary>
        private Interfaces.Services.ICLIQAPIService _CLIQAPIService;

        /// <summary>
        /// Object for ClassFactory to get services
        /// </summary>
        private Interfaces.ClassFactory.IClassFactory ClassFactory;

        #endregion

        #region Public delegate event declarations

        /// <summary>
        /// Each success event is raised only from its worker's RunWorkerCompleted handler. Removal
        /// events pass just the controller. Insertion events also carry the detected identity
        /// wrapped in an InsertedEventHandler object.
        /// </summary>
        public event RemotePDIsRemovedEventHandler OnRemotePDIsRemoved;

        public event RemotePDIsInsertedEventHandler OnRemotePDIsInserted;

        public event CylinderIsRemovedEventHandler OnCylinderIsRemoved;

        public event CylinderIsInsertedEventHandler OnCylinderIsInserted;

        public event KeyInPort2IsRemovedEventHandler OnKeyInPort2IsRemoved;

        public event KeyInPort2IsInsertedEventHandler OnKeyInPort2IsInserted;

        public event TokenKeyInPort1IsInsertedEventHandler OnTokenKeyInPort1IsInserted;

        /// <summary>
        /// Each OnCanceled... event covers two outcomes: a requested cancellation, passed as
        /// CanceledEventArgs with no argument, and an exception that escaped DoWork, passed as
        /// CanceledEventArgs built from that exception.
        /// </summary>
        public event CanceledRemotePDIsRemovedEventHandler OnCanceledRemotePDIsRemoved;

        public event CanceledRemotePDIsInsertedEventHandler OnCanceledRemotePDIsInserted;

        public event CanceledCylinderIsRemovedEventHandler OnCanceledCylinderIsRemoved;

        public event CanceledCylinderIsInsertedEventHandler OnCanceledCylinderIsInserted;

        public event CanceledKeyInPort2IsRemovedEventHandler OnCanceledKeyInPort2IsRemoved;

        public event CanceledKeyInPort2IsInsertedEventHandler OnCanceledKeyInPort2IsInserted;

        public event CanceledTokenKeyInPort1IsInsertedEventHandler OnCanceledTokenKeyInPort1IsInserted;

        #endregion

        #region Properties
        /// <summary>
        /// Property of CLIQAPI service
        /// </summary>
        private Interfaces.Services.ICLIQAPIService CLIQAPIService
        {
            get
            {
                // Resolved on first use and then cached. The first use normally happens inside a
                // port-based DoWork loop, so the lookup runs on a worker thread. If GetService
                // yields null, nothing is cached and the lookup repeats on the next access.
                if (this._CLIQAPIService == null)
                {
                    this._CLIQAPIService = this.ClassFactory.Managers.ServiceManager().GetService<Interfaces.Services.ICLIQAPIService>();
                }

                return this._CLIQAPIService;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="classFactory"></param>
        public CLIQAPIController(Interfaces.ClassFactory.IClassFactory classFactory)
        {
            // Only the factory is stored. The service is not looked up until a port-based loop
            // first needs it, so constructing the controller starts no polling and opens no port.
            this.ClassFactory = classFactory;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Function to raise an event when the remote PD is removed
        /// </summary>
        public void RaiseAnEventWhenRemotePDIsRemoved()
        {
            // A call made while this detection is still running returns without effect, and the
            // running poll still reports its own outcome. IsBusy stays true after a cancel request
            // until the loop has actually exited, so a call made right after cancelling also does
            // nothing.
            if (this.BackgroundWorkerForDetectWhenRemotePDIsRemoved != null && this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.IsBusy)
            {
                return;
            }

            // A new worker is built on every start rather than reused. Each instance therefore
            // gets its DoWork and RunWorkerCompleted handlers attached exactly once.
            this.BackgroundWorkerForDetectWhenRemotePDIsRemoved = new global::System.ComponentModel.BackgroundWorker();
            // Required for CancelAsync. Without it, the CancelTheDetection... methods and
            // CancelAllTasks would get an InvalidOperationException from the worker.
            this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.WorkerSupportsCancellation = true;
            this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDetectWhenRemotePDIsRemoved_DoWork);
            this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDetectWhenRemotePDIsRemoved_RunWorkerCompleted);
            // RunWorkerAsync captures the caller's synchronization context, while DoWork runs on a
            // thread-pool thread. When started from a UI thread, the completed handler and the
            // events it raises come back on that UI thread.
            this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.RunWorkerAsync();
        }

        /// <summary>
        /// Function to raise an event when the remote PD is inserted
        /// </summary>
        public void RaiseAnEventWhenRemotePDIsInserted()
        {
            // Same guard as the removal detector: while an insertion poll is busy, this call
            // starts nothing.
            if (this.BackgroundWorkerForDetectWhenRemotePDIsInserted != null && this.BackgroundWorkerForDetectWhenRemotePDIsInserted.IsBusy)
            {
                return;
            }

            this.BackgroundWorkerForDetectWhenRemotePDIsInserted = new global::System.ComponentModel.BackgroundWorker();
            this.BackgroundWorkerForDetectWhenRemotePDIsInserted.WorkerSupportsCancellation = true;
            this.BackgroundWorkerForDetectWhenRemotePDIsInserted.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDetectWhenRemotePDIsInserted_DoWork);
            this.BackgroundWorkerForDetectWhenRemotePDIsInserted.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDetectWhenRemotePDIsInserted_RunWorkerCompleted);
            // The identity found by DoWork travels through eventArgs.Result to the completed
            // handler, which forwards it with OnRemotePDIsInserted.
            this.BackgroundWorkerForDetectWhenRemotePDIsInserted.RunWorkerAsync();
        }

        /// <summary>
        /// Function to raise an event when the cylinder is removed from port 1
        /// </summary>
        public void RaiseAnEventWhenCylinderIsRemoved()
        {
            // Returns without starting when the previous cylinder removal poll is still running.
            // That poll will still raise its own event.
            if (this.BackgroundWorkerForDetectWhenCylinderIsRemoved != null && this.BackgroundWorkerForDetectWhenCylinderIsRemoved.IsBusy)
            {
                return;
            }

            this.BackgroundWorkerForDetectWhenCylinderIsRemoved = new global::System.ComponentModel.BackgroundWorker();
            this.BackgroundWorkerForDetectWhenCylinderIsRemoved.WorkerSupportsCancellation = true;
            this.BackgroundWorkerForDetectWhenCylinderIsRemoved.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDetectWhenCylinderIsRemoved_DoWork);
            this.BackgroundWorkerForDetectWhenCylinderIsRemoved.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDetectWhenCylinderIsRemoved_RunWorkerCompleted);
            // The caller returns at once. The outcome arrives only through OnCylinderIsRemoved or
            // OnCanceledCylinderIsRemoved.
            this.BackgroundWorkerForDetectWhenCylinderIsRemoved.RunWorkerAsync();
        }

        /// <summary>
        /// FUnction to raise an event when the cylinder is inserted in port 1
        /// </summary>
        public void RaiseAnEventWhenCylinderIsInserted()
        {
            // A busy cylinder insertion worker makes this call a no-op.
            if (this.BackgroundWorkerForDetectWhenCylinderIsInserted != null && this.BackgroundWorkerForDetectWhenCylinderIsInserted.IsBusy)
            {
                return;
            }

            this.BackgroundWorkerForDetectWhenCylinderIsInserted = new global::System.ComponentModel.BackgroundWorker();
            this.BackgroundWorkerForDetectWhenCylinderIsInserted.WorkerSupportsCancellation = true;
            this.BackgroundWorkerForDetectWhenCylinderIsInserted.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDetectWhenCylinderIsInserted_DoWork);
            this.BackgroundWorkerForDetectWhenCylinderIsInserted.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDetectWhenCylinderIsInserted_RunWorkerCompleted);
            // The cylinder insertion poll keeps running until a cylinder identity is read or the
            // downloader-only case on Port1 is met, or until cancellation or an escaping
            // exception.
            this.BackgroundWorkerForDetectWhenCylinderIsInserted.RunWorkerAsync();
        }

        /// <summary>
        /// Function to raise an event when a command key is removed from port 2
        /// </summary>
        public void RaiseAnEventWhenKeyInPort2IsRemoved()
        {
            // A busy key removal worker makes this call a no-op.
            if (this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.IsBusy)
            {
                return;
            }

            this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved = new global::System.ComponentModel.BackgroundWorker();
            this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.WorkerSupportsCancellation = true;
            this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDetectWhenKeyInPort2IsRemoved_DoWork);
            this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDetectWhenKeyInPort2IsRemoved_RunWorkerCompleted);
            // Ends only through a null identity, a send timeout, a not-present acknowledgement,
            // cancellation or an escaping exception. Other errors are logged and polled again.
            this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.RunWorkerAsync();
        }

        /// <summary>
        /// Function to raise an event when a command key is inserted in port 2
        /// </summary>
        public void RaiseAnEventWhenKeyInPort2IsInserted()
        {
            // A busy key insertion worker makes this call a no-op.
            if (this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.IsBusy)
            {
                return;
            }

            this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted = new global::System.ComponentModel.BackgroundWorker();
            this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.WorkerSupportsCancellation = true;
            this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDetectWhenKeyInPort2IsInserted_DoWork);
            this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDetectWhenKeyInPort2IsInserted_RunWorkerCompleted);
            // Mirrors the cylinder insertion poll, but reads the key identity and checks Port2 in
            // the downloader-only case.
            this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.RunWorkerAsync();
        }

        /// <summary>
        /// Function to raise an event when a token key is inserted in port 1
        /// </summary>
        public void RaiseAnEventWhenTokenKeyInPort1IsInserted()
        {
            // A busy token key worker makes this call a no-op.
            if (this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted != null && this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.IsBusy)
            {
                return;
            }

            this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted = new global::System.ComponentModel.BackgroundWorker();
            this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.WorkerSupportsCancellation = true;
            this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerDetectWhenTokenKeyInPort1IsInserted_DoWork);
            this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerDetectWhenTokenKeyInPort1IsInserted_RunWorkerCompleted);
            // The poll keeps running while a token key is present but fails validation, so a key
            // that never qualifies keeps this worker busy until it is cancelled.
            this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.RunWorkerAsync();
        }

        /// <summary>
        /// Function to cancel the task of being detected if the remote PD is removed
        /// </summary>
        public void CancelTheDetectionOfIfRemotePDIsRemoved()
        {
            // CancelAsync only sets CancellationPending. The loop sees the flag at the start of
            // its next iteration, after the current sleep and query. If the removal is detected in
            // that same iteration, OnRemotePDIsRemoved is raised instead of the cancelled event.
            if (this.BackgroundWorkerForDetectWhenRemotePDIsRemoved != null && this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Function to cancel the task of being detected if the remote PD is inserted
        /// </summary>
        public void CancelTheDetectionOfIfRemotePDIsInserted()
        {
            // The request is noticed only at the next iteration start. An identity already found
            // in the current iteration is still reported as an insertion.
            if (this.BackgroundWorkerForDetectWhenRemotePDIsInserted != null && this.BackgroundWorkerForDetectWhenRemotePDIsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenRemotePDIsInserted.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Function to cancel the task of being detected if the cylinder is removed
        /// </summary>
        public void CancelTheDetectionOfIfCylinderIsRemoved()
        {
            // Has no effect when the worker is null or already finished. In that case no cancelled
            // event follows.
            if (this.BackgroundWorkerForDetectWhenCylinderIsRemoved != null && this.BackgroundWorkerForDetectWhenCylinderIsRemoved.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenCylinderIsRemoved.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Function to cancel the task of being detected if the cylinder is inserted
        /// </summary>
        public void CancelTheDetectionOfIfCylinderIsInserted()
        {
            // After this call the worker stays busy until its loop reaches the cancellation check,
            // so IsSomeTaskRunning can still return true for up to one sleep and query.
            if (this.BackgroundWorkerForDetectWhenCylinderIsInserted != null && this.BackgroundWorkerForDetectWhenCylinderIsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenCylinderIsInserted.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Function to cancel the task of being detected if a command key is removed from port 2
        /// </summary>
        public void CancelTheDetectionOfIfKeyInPort2IsRemoved()
        {
            // Only requests cancellation and returns without waiting.
            // OnCanceledKeyInPort2IsRemoved follows once the loop exits.
            if (this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Function to cancel the task of being detected if a command key is inserted in port 2
        /// </summary>
        public void CancelTheDetectionOfIfKeyInPort2IsInserted()
        {
            // Only requests cancellation and returns without waiting.
            // OnCanceledKeyInPort2IsInserted follows unless a key was found in the same iteration.
            if (this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Function to cancel the task of being detected if a token key is inserted in port 1
        /// </summary>
        public void CancelTheDetectionOfIfTokenKeyInPort1IsInserted()
        {
            // The token key loop also checks for cancellation after rejecting a present key,
            // because the continue statements in it return to the top of the loop.
            if (this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted != null && this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.CancelAsync();
                return;
            }
        }

        /// <summary>
        /// Function to check if some task of being detected is running
        /// </summary>
        public bool IsSomeTaskRunning()
        {
            // A null worker has never been started and counts as idle. A worker that has been
            // asked to cancel counts as running until its loop exits. Example: only the cylinder
            // insertion worker busy gives true; all seven null or finished gives false.
            if ((this.BackgroundWorkerForDetectWhenRemotePDIsRemoved != null && this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.IsBusy) ||
                (this.BackgroundWorkerForDetectWhenRemotePDIsInserted != null && this.BackgroundWorkerForDetectWhenRemotePDIsInserted.IsBusy) ||
                (this.BackgroundWorkerForDetectWhenCylinderIsRemoved != null && this.BackgroundWorkerForDetectWhenCylinderIsRemoved.IsBusy) ||
                (this.BackgroundWorkerForDetectWhenCylinderIsInserted != null && this.BackgroundWorkerForDetectWhenCylinderIsInserted.IsBusy) ||
                (this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.IsBusy) ||
                (this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.IsBusy) ||
                (this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted != null && this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.IsBusy))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Function to cancel all the tasks of being detected
        /// </summary>
        public void CancelAllTasks()
        {
            // Each busy worker is asked to cancel on its own, and the method returns without
            // waiting for any of them. Each then raises its own OnCanceled... event later, or its
            // success event if it found its state in the same iteration.
            if (this.BackgroundWorkerForDetectWhenRemotePDIsRemoved != null && this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenRemotePDIsRemoved.CancelAsync();
            }

            if (this.BackgroundWorkerForDetectWhenRemotePDIsInserted != null && this.BackgroundWorkerForDetectWhenRemotePDIsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenRemotePDIsInserted.CancelAsync();
            }

            if (this.BackgroundWorkerForDetectWhenCylinderIsRemoved != null && this.BackgroundWorkerForDetectWhenCylinderIsRemoved.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenCylinderIsRemoved.CancelAsync();
            }

            if (this.BackgroundWorkerForDetectWhenCylinderIsInserted != null && this.BackgroundWorkerForDetectWhenCylinderIsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenCylinderIsInserted.CancelAsync();
            }

            if (this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenKeyInPort2IsRemoved.CancelAsync();
            }

            if (this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted != null && this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenKeyInPort2IsInserted.CancelAsync();
            }

            if (this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted != null && this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.IsBusy)
            {
                this.BackgroundWorkerForDetectWhenTokenKeyInPort1IsInserted.CancelAsync();
            }
        }
        #endregion


        #region Private methods
        /// <summary>
        /// Event handler by Background worker to do the work of the task: The task is carried out until:
        /// - the task is canceled
        /// - there are no remote PD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenRemotePDIsRemoved_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            // The sender is the worker instance that was started for this run, so the cancellation
            // flag read below belongs to this run.
            global::System.ComponentModel.BackgroundWorker backgroundWorker = sender as global::System.ComponentModel.BackgroundWorker;
            while (true)
            {
                // Cancellation is checked only here, once per iteration. Setting eventArgs.Cancel
                // is what makes the completed handler see Cancelled as true.
                if (backgroundWorker.CancellationPending)
                {
                    eventArgs.Cancel = true;
                    return;
                }

                global::System.Threading.Thread.Sleep(CLIQAPIController.KTime);
                try
                {
                    // Blocks on Result of the auto-detect task. A faulted task surfaces as an
                    // exception and lands in the catch below. Only a null identity counts as
                    // removal, so a failing query is logged and retried rather than taken as the
                    // device being gone.
                    if (CLIQAPIRemotePD.RemotePDManager.GetRemotePDIdentityAutoDetectedAsync(0).Result == null)
                    {
                        break;
                    }
                }
                catch (global::System.Exception exception)
                {
                    // A persistent failure is therefore logged once per iteration, roughly every
                    // KTime milliseconds plus the query time, until the state changes or the run
                    // is cancelled.
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(exception);
                    continue;
                }
            }
        }

        /// <summary>
        /// Event handler by Background worker to do when the task is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenRemotePDIsRemoved_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            // Cancelled and Error are tested before anything else because
            // RunWorkerCompletedEventArgs.Result throws when either is set. The insertion handlers
            // use the same order before reading Result.
            if (eventArgs.Cancelled == true)
            {
                if (this.OnCanceledRemotePDIsRemoved != null)
                {
                    this.OnCanceledRemotePDIsRemoved(this, new CanceledEventArgs());
                }

                return;
            }
            else if (eventArgs.Error != null)
            {
                // Error is set only by an exception that escaped DoWork. The query here is wrapped
                // by a catch-all, so only code outside that try can lead to this branch.
                if (this.OnCanceledRemotePDIsRemoved != null)
                {
                    this.OnCanceledRemotePDIsRemoved(this, new CanceledEventArgs(eventArgs.Error));
                }

                return;
            }
            else
            {
                // Reached only when the loop broke on a null identity.
                if (this.OnRemotePDIsRemoved != null)
                {
                    this.OnRemotePDIsRemoved(this);
                }
            }

            sender = null;
        }

        /// <summary>
        /// Event handler by Background worker to do the work of the task: The task is carried out until:
        /// - the task is canceled
        /// - there is a remote PD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenRemotePDIsInserted_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            global::System.ComponentModel.BackgroundWorker backgroundWorker = sender as global::System.ComponentModel.BackgroundWorker;
            while (true)
            {
                if (backgroundWorker.CancellationPending)
                {
                    eventArgs.Cancel = true;
                    return;
                }

                global::System.Threading.Thread.Sleep(CLIQAPIController.KTime);
                try
                {
                    // Same blocking auto-detect call as the removal loop, but here the loop waits
                    // for a non-null identity and hands it to the completed handler through
                    // eventArgs.Result.
                    CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended elementIdentityExtended = CLIQAPIRemotePD.RemotePDManager.GetRemotePDIdentityAutoDetectedAsync(0).Result;
                    if (elementIdentityExtended != null)
                    {
                        eventArgs.Result = elementIdentityExtended;
                        break;
                    }
                }
                catch (global::System.Exception exception)
                {
                    // Failures never end the insertion wait. They are logged, and the poll repeats
                    // after the next sleep.
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(exception);
                    continue;
                }
            }
        }

        /// <summary>
        /// Event handler by Background worker to do when the task is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenRemotePDIsInserted_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            // Checked first because reading eventArgs.Result after a cancelled run throws
            // InvalidOperationException.
            if (eventArgs.Cancelled == true)
            {
                if (this.OnCanceledRemotePDIsInserted != null)
                {
                    this.OnCanceledRemotePDIsInserted(this, new CanceledEventArgs());
                }

                return;
            }
            else if (eventArgs.Error != null)
            {
                // The exception reaches subscribers only through this cancelled event. No
                // insertion is reported.
                if (this.OnCanceledRemotePDIsInserted != null)
                {
                    this.OnCanceledRemotePDIsInserted(this, new CanceledEventArgs(eventArgs.Error));
                }

                return;
            }
            else
            {
                if (this.OnRemotePDIsInserted != null)
                {
                    // Result holds the identity stored just before the loop's break, since that
                    // break is the only way this DoWork ends without a cancel or an error.
                    this.OnRemotePDIsInserted(this, new InsertedEventHandler((CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended)eventArgs.Result));
                }
            }

            sender = null;
        }

        /// <summary>
        /// Event handler by Background worker to do the work of the task: The task is carried out until:
        /// - the task is canceled
        /// - there is no cylinder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenCylinderIsRemoved_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            global::System.ComponentModel.BackgroundWorker backgroundWorker = sender as global::System.ComponentModel.BackgroundWorker;
            while (true)
            {
                if (backgroundWorker.CancellationPending)
                {
                    eventArgs.Cancel = true;
                    return;
                }

                global::System.Threading.Thread.Sleep(CLIQAPIController.KTime);
                try
                {
                    // Any communication left open, by this loop or another port-based one, is
                    // closed before querying, so each attempt starts with no open communication.
                    // The finally below closes it again after every attempt.
                    if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                    {
                        this.CLIQAPIService.CloseComport();
                    }

                    // A null identity means no cylinder answered. The loop ends and the removal is
                    // reported.
                    if (this.CLIQAPIService.GetCylinderElementIdentity() == null)
                    {
                        break;
                    }
                }
                catch (CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortSendTimeOutException)
                {
                    // A send timeout is also read as removal: nothing answered on the port, so the
                    // loop stops just as for a null identity.
                    break;
                }
                catch (CLIQAPI.Exceptions.ACKs.CLIQAPIACKElementNotPresentException)
                {
                    // An element-not-present acknowledgement likewise ends the loop as a removal.
                    break;
                }
                catch (global::System.Exception exception)
                {
                    // Any other failure is logged and retried. The finally still closes the port
                    // before the next iteration.
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(exception);
                    continue;
                }
                finally
                {
                    // Runs on every exit from the try, including the breaks above and the continue
                    // in the general catch, so the port is closed after each attempt.
                    if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                    {
                        this.CLIQAPIService.CloseComport();
                    }
                }
            }
        }

        /// <summary>
        /// Event handler by Background worker to do when the task is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenCylinderIsRemoved_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            // Cancellation wins over Error, so a cancelled run always raises the cancelled event
            // without an exception argument.
            if (eventArgs.Cancelled == true)
            {
                if (this.OnCanceledCylinderIsRemoved != null)
                {
                    this.OnCanceledCylinderIsRemoved(this, new CanceledEventArgs());
                }

                return;
            }
            else if (eventArgs.Error != null)
            {
                if (this.OnCanceledCylinderIsRemoved != null)
                {
                    this.OnCanceledCylinderIsRemoved(this, new CanceledEventArgs(eventArgs.Error));
                }

                return;
            }
            else
            {
                if (this.OnCylinderIsRemoved != null)
                {
                    // Raised after a null identity, a send timeout or a not-present
                    // acknowledgement; subscribers cannot tell which of the three ended the wait.
                    this.OnCylinderIsRemoved(this);
                }
            }

            sender = null;
        }

        /// <summary>
        /// Event handler by Background worker to do the work of the task: The task is carried out until:
        /// - the task is canceled
        /// - there is a cylinder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenCylinderIsInserted_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            global::System.ComponentModel.BackgroundWorker backgroundWorker = sender as global::System.ComponentModel.BackgroundWorker;
            while (true)
            {
                if (backgroundWorker.CancellationPending)
                {
                    eventArgs.Cancel = true;
                    return;
                }

                // The sleep comes before the first query, so even a cylinder that is already
                // present is reported only after at least KTime milliseconds.
                global::System.Threading.Thread.Sleep(CLIQAPIController.KTime);

                // Check if is an old communication
                if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                {
                    // Unlike the removal loop, this close sits outside the try. An exception from
                    // it leaves DoWork and is reported as Error through
                    // OnCanceledCylinderIsInserted.
                    this.CLIQAPIService.CloseComport();
                }

                try
                {
                    // A null identity means no cylinder yet. Control falls through the finally and
                    // the loop polls again.
                    CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended elementIdentityExtended = this.CLIQAPIService.GetCylinderElementIdentity();
                    if (elementIdentityExtended != null)
                    {
                        eventArgs.Result = elementIdentityExtended;
                        break;
                    }
                }
                catch (CLIQAPI.Exceptions.ACKs.CLIQAPIACKUnknownCommandCodeException)
                {
                    // An unknown-command acknowledgement triggers a second check on Port1. If only
                    // a downloader is there, the wait ends; otherwise the catch ends without
                    // logging and the loop polls again. An exception thrown by this check is not
                    // caught by the general catch below and ends the run with Error.
                    if (this.CLIQAPIService.IsOnlyDownloaderInElement(CLIQAPI.Types.Communication.CLIQAPIPDPort.Port1))
                    {
                        // A freshly constructed identity, not one read from the device, is
                        // reported. OnCylinderIsInserted subscribers can then receive an identity
                        // holding only constructor values.
                        eventArgs.Result = new CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended();
                        break;
                    }
                }
                catch (global::System.Exception exception)
                {
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(exception);
                    // Logged and retried. The finally below still closes any open communication
                    // first.
                    continue;
                }
                finally
                {
                    // Runs after every attempt, including the break paths, so no communication
                    // stays open between iterations.
                    if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                    {
                        this.CLIQAPIService.CloseComport();
                    }
                }
            }
        }

        /// <summary>
        /// Event handler by Background worker to do when the task is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenCylinderIsInserted_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            // Must precede the Result read below, which throws for cancelled or failed runs.
            if (eventArgs.Cancelled == true)
            {
                if (this.OnCanceledCylinderIsInserted != null)
                {
                    this.OnCanceledCylinderIsInserted(this, new CanceledEventArgs());
                }

                return;
            }
            else if (eventArgs.Error != null)
            {
                if (this.OnCanceledCylinderIsInserted != null)
                {
                    this.OnCanceledCylinderIsInserted(this, new CanceledEventArgs(eventArgs.Error));
                }

                return;
            }
            else
            {
                if (this.OnCylinderIsInserted != null)
                {
                    // Result is either the identity read from the cylinder or the freshly
                    // constructed one from the downloader-only case.
                    this.OnCylinderIsInserted(this, new InsertedEventHandler((CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended)eventArgs.Result));
                }
            }

            sender = null;
        }

        /// <summary>
        /// Event handler by Background worker to do the work of the task: The task is carried out until:
        /// - the task is canceled
        /// - there is no key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenKeyInPort2IsRemoved_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            global::System.ComponentModel.BackgroundWorker backgroundWorker = sender as global::System.ComponentModel.BackgroundWorker;
            while (true)
            {
                if (backgroundWorker.CancellationPending)
                {
                    eventArgs.Cancel = true;
                    return;
                }

                // Sleeping first gives every iteration the same KTime spacing, including the
                // first.
                global::System.Threading.Thread.Sleep(CLIQAPIController.KTime);

                // Check if is an old communication
                if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                {
                    // This close is outside the try, so an exception from it ends the run and
                    // surfaces as Error through OnCanceledKeyInPort2IsRemoved.
                    this.CLIQAPIService.CloseComport();
                }
                try
                {
                    // GetKeyElementIdentity returning null ends the loop and reports the key as
                    // removed.
                    if (this.CLIQAPIService.GetKeyElementIdentity() == null)
                    {
                        break;
                    }
                }
                catch (CLIQAPI.Exceptions.CommunicationPort.CLIQAPIComPortSendTimeOutException)
                {
                    // A send timeout counts as removal, as in the cylinder removal loop.
                    break;
                }
                catch (CLIQAPI.Exceptions.ACKs.CLIQAPIACKElementNotPresentException)
                {
                    // An element-not-present acknowledgement counts as removal too.
                    break;
                }
                catch (global::System.Exception exception)
                {
                    // Any other exception is logged. Polling resumes after the port is closed in
                    // the finally.
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(exception);
                    continue;
                }
                finally
                {
                    // Closing here keeps the port closed between attempts whichever way the try
                    // ended.
                    if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                    {
                        this.CLIQAPIService.CloseComport();
                    }
                }
            }
        }

        /// <summary>
        /// Event handler by Background worker to do when the task is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenKeyInPort2IsRemoved_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            // Cancellation is reported before the Error check, so a cancelled run never carries an
            // exception in its args.
            if (eventArgs.Cancelled == true)
            {
                if (this.OnCanceledKeyInPort2IsRemoved != null)
                {
                    this.OnCanceledKeyInPort2IsRemoved(this, new CanceledEventArgs());
                }

                return;
            }
            else if (eventArgs.Error != null)
            {
                if (this.OnCanceledKeyInPort2IsRemoved != null)
                {
                    this.OnCanceledKeyInPort2IsRemoved(this, new CanceledEventArgs(eventArgs.Error));
                }

                return;
            }
            else
            {
                if (this.OnKeyInPort2IsRemoved != null)
                {
                    // Only the controller is passed; no identity exists for a removed key.
                    this.OnKeyInPort2IsRemoved(this);
                }
            }

            sender = null;
        }

        /// <summary>
        /// Event handler by Background worker to do the work of the task: The task is carried out until:
        /// - the task is canceled
        /// - there is a command key
        /// - there is a programming key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenKeyInPort2IsInserted_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            global::System.ComponentModel.BackgroundWorker backgroundWorker = sender as global::System.ComponentModel.BackgroundWorker;
            while (true)
            {
                if (backgroundWorker.CancellationPending)
                {
                    eventArgs.Cancel = true;
                    return;
                }

                // KTime spacing applies to key insertion exactly as to the other loops.
                global::System.Threading.Thread.Sleep(CLIQAPIController.KTime);

                // Check if is an old communication
                if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                {
                    // Outside the try, as in the cylinder insertion loop: an exception here ends
                    // DoWork and is reported through OnCanceledKeyInPort2IsInserted with the
                    // error.
                    this.CLIQAPIService.CloseComport();
                }
                try
                {
                    // Any non-null identity ends the wait; this loop applies no mode or Group/UID
                    // checks, unlike the token key loop.
                    CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended elementIdentityExtended = this.CLIQAPIService.GetKeyElementIdentity();
                    if (elementIdentityExtended != null)
                    {
                        eventArgs.Result = elementIdentityExtended;
                        break;
                    }
                }
                catch (CLIQAPI.Exceptions.ACKs.CLIQAPIACKUnknownCommandCodeException)
                {
                    // Same fallback as the cylinder loop, but checked on Port2. If the check is
                    // false, the loop simply polls again without logging.
                    if (this.CLIQAPIService.IsOnlyDownloaderInElement(CLIQAPI.Types.Communication.CLIQAPIPDPort.Port2))
                    {
                        // The reported identity is newly constructed, not read from the key.
                        eventArgs.Result = new CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended();
                        break;
                    }
                }
                catch (global::System.Exception exception)
                {
                    // Logged and retried after the next sleep.
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(exception);
                    continue;
                }
                finally
                {
                    // Leaves no communication open after each attempt.
                    if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                    {
                        this.CLIQAPIService.CloseComport();
                    }
                }
            }
        }

        /// <summary>
        /// Event handler by Background worker to do when the task is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenKeyInPort2IsInserted_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            // Must come before the Result cast below, because Result throws for a cancelled run.
            if (eventArgs.Cancelled == true)
            {
                if (this.OnCanceledKeyInPort2IsInserted != null)
                {
                    this.OnCanceledKeyInPort2IsInserted(this, new CanceledEventArgs());
                }

                return;
            }
            else if (eventArgs.Error != null)
            {
                if (this.OnCanceledKeyInPort2IsInserted != null)
                {
                    this.OnCanceledKeyInPort2IsInserted(this, new CanceledEventArgs(eventArgs.Error));
                }

                return;
            }
            else
            {
                if (this.OnKeyInPort2IsInserted != null)
                {
                    // The identity is either the key's real identity or the constructed one from
                    // the downloader-only case.
                    this.OnKeyInPort2IsInserted(this, new InsertedEventHandler((CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended)eventArgs.Result));
                }
            }

            sender = null;
        }

        /// <summary>
        /// Event handler by Background worker to do the work of the task: The task is carried out until:
        /// - the task is canceled
        /// - there is a token key in engineering mode with a valid group and UID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenTokenKeyInPort1IsInserted_DoWork(object sender, global::System.ComponentModel.DoWorkEventArgs eventArgs)
        {
            global::System.ComponentModel.BackgroundWorker backgroundWorker = sender as global::System.ComponentModel.BackgroundWorker;
            while (true)
            {
                if (backgroundWorker.CancellationPending)
                {
                    eventArgs.Cancel = true;
                    return;
                }

                // Each iteration, including one that rejected a key, starts with this sleep.
                global::System.Threading.Thread.Sleep(CLIQAPIController.KTime);

                // Check if is an old communication
                if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                {
                    // This close is outside the try, so an exception here ends the run as Error,
                    // unlike exceptions from the query, which are logged.
                    this.CLIQAPIService.CloseComport();
                }

                try
                {
                    // A null identity means no token key yet. Control falls through the finally
                    // and the loop repeats.
                    CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended cliqapiElementIdentityExtended = this.CLIQAPIService.GetTokenKeyElementIdentity();
                    if (cliqapiElementIdentityExtended != null)
                    {
                        // The continue statements below reject a present key and keep waiting.
                        // Because they sit inside the try, the finally still closes the port
                        // before the next cancellation check and sleep.
                        if (cliqapiElementIdentityExtended.ProgrammingMode != CLIQAPI.Types.General.CLIQAPIProgrammingMode.EngineeringMode)
                        {
                            continue;
                        }

                        // The FCode must also report engineering mode on; a key in engineering
                        // mode with any other FCode is skipped.
                        if (cliqapiElementIdentityExtended.FCode != CLIQAPI.Types.General.CLIQAPIFCode.EngineeringModeFCodeOn)
                        {
                            continue;
                        }

                        // Both values must be positive. Group 0 or UID 0 rejects the key even if
                        // its mode checks passed.
                        if (cliqapiElementIdentityExtended.Group <= 0 || cliqapiElementIdentityExtended.UID <= 0)
                        {
                            continue;
                        }

                        // Only the pair with both values equal to 65535 is rejected. Group 65535
                        // with UID 7 passes, as does Group 12 with UID 65535.
                        if (cliqapiElementIdentityExtended.Group == 65535 && cliqapiElementIdentityExtended.UID == 65535)
                        {
                            continue;
                        }

                        // Example: engineering mode, FCode on, Group 12 and UID 7 pass all four
                        // checks, so this identity becomes the run's Result.
                        eventArgs.Result = cliqapiElementIdentityExtended;

                        break;
                    }
                }
                catch (global::System.Exception exception)
                {
                    // Any query failure is logged and the wait continues; only exceptions outside
                    // this try end the run.
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(exception);
                    continue;
                }
                finally
                {
                    // Runs for the rejections, the accepting break and the catch alike, so the
                    // port is closed after each attempt.
                    if (CLIQAPIComPortManager.ComPortManager.IsCommunicationOpened())
                    {
                        this.CLIQAPIService.CloseComport();
                    }
                }
            }
        }

        /// <summary>
        /// Event handler by Background worker to do when the task is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void BackgroundWorkerDetectWhenTokenKeyInPort1IsInserted_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs eventArgs)
        {
            // Cancellation is checked first because Result throws for a cancelled run.
            if (eventArgs.Cancelled == true)
            {
                if (this.OnCanceledTokenKeyInPort1IsInserted != null)
                {
                    this.OnCanceledTokenKeyInPort1IsInserted(this, new CanceledEventArgs());
                }

                return;
            }
            else if (eventArgs.Error != null)
            {
                if (this.OnCanceledTokenKeyInPort1IsInserted != null)
                {
                    this.OnCanceledTokenKeyInPort1IsInserted(this, new CanceledEventArgs(eventArgs.Error));
                }

                return;
            }
            else
            {
                if (this.OnTokenKeyInPort1IsInserted != null)
                {
                    // The identity delivered here has already passed the programming mode, FCode
                    // and Group/UID checks in DoWork.
                    this.OnTokenKeyInPort1IsInserted(this, new InsertedEventHandler((CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended)eventArgs.Result));
                }
            }

            sender = null;
        }
        #endregion
    }
}
