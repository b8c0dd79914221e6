/*
 * Runs the subclass's Work on a new background STA thread for each Run call, and Run returns
 * without waiting. DoWork resets the completion event, runs Work, retries once if allowed, and
 * sets the event in finally whatever the outcome.
 */
using System;
using System.Threading;

namespace DesktopLibrary.SystemDesktop
{
	public abstract class STAThread
	{
		private readonly ManualResetEvent _Completed = new ManualResetEvent(false);
		
		private bool _RetryOnFail;
		private int _RetryOnFailTime = 500;
		

        protected abstract void Work();

        public void Run() {

			// Background threads do not keep the process alive at exit, and the STA apartment must
			// be set before Start.
			var RunThread = new Thread(DoWork) { IsBackground = true };
			RunThread.SetApartmentState(ApartmentState.STA);
			RunThread.Start();
		}

        public bool RetryOnFail {
			get {
				return _RetryOnFail;
			}
			set {
				_RetryOnFail = value;
			}
		}

        public int RetryOnFailTime {
			get {
				return _RetryOnFailTime;
			}
			set {
				_RetryOnFailTime = value;
			}
		}

        private void DoWork()
        {
            try
            {
                _Completed.Reset();
                Work();
            }
            catch (Exception Thrown)
            {
                // Without retry, the exception is rethrown on the worker thread, where nothing in
                // this class catches it.
                if (!RetryOnFail)
                    throw Thrown;

                // With RetryOnFail true, a failed Work is tried once more after RetryOnFailTime
                // milliseconds (default 500); a second failure is swallowed.
                try
                {
                    Thread.Sleep(RetryOnFailTime);
                    Work();
                }
                catch
                { }
            }
            finally
            {
                _Completed.Set();
            }
        }
	}
}
