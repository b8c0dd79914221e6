using System;
using System.Timers;
using Interfaces.Misc;


namespace DesktopLibrary.SystemDesktop
{
    /// <summary>
    /// Elapsed is raised on a thread-pool thread, so the callback has to marshal any UI work
    /// itself.
    /// </summary>
    public class GenericTimer : IGenericTimer
    {
        Timer timer;
        Action _OnElapsedTimeCallback;

        #region IGenericTimer

        /// <summary>
        /// Gets true if the timer is running; Otherwise, false. The default is false.
        /// </summary>
        /// <value><c>true</c> if timer running; otherwise, <c>false</c>.</value>
        public bool Enabled
        {
            // The getter creates the timer when absent, so this reads false after Dispose or
            // before Start.
            get { return Timer.Enabled; }
        }

        /// <summary>
        /// Gets the desktop timer.
        /// </summary>
        /// <value>The timer.</value>
        private Timer Timer
        {
            get
            {
                if (timer == null)
                {
                    timer = new Timer();
                }
                return timer;
            }
        }

        /// <summary>
        /// Starts the specified intervalTime.
        /// </summary>
        /// <param name="intervalTime">Interval time.</param>
        /// <param name="autoReset">Whether the timer restarts after each interval.</param>
        /// <param name="onElapsedTimeCallBack">On time elapsed callback.</param>
        public void Start(TimeSpan intervalTime, bool autoReset, Action onElapsedTimeCallBack)
        {
            Timer.Enabled = true;
            _OnElapsedTimeCallback = onElapsedTimeCallBack;
            // Interval must be above zero and no more than Int32.MaxValue milliseconds, or the
            // timer throws ArgumentException.
            Timer.Interval = intervalTime.TotalMilliseconds;
            Timer.AutoReset = autoReset;
            // Removing before adding keeps a single handler when Start is called repeatedly, so
            // each tick runs the callback once.
            Timer.Elapsed -= this.OnTimedEvent;
            Timer.Elapsed += this.OnTimedEvent;
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        public void Stop()
        {
            // Through the getter this works on a never-started instance.
            if (Timer != null)
            {
                Timer.Enabled = false;
            }
        }

        /// <summary>
        /// Dispose the timer.
        /// </summary>
        public void Dispose()
        {
            if (Timer != null)
            {
                Timer.Enabled = false;
            }
            // Dropping the reference lets a later Start build a fresh timer.
            timer = null;
        }

        #endregion

        #region events

        /// <summary>
        /// Raises the timed event event.
        /// </summary>
        /// <param name="source">Source.</param>
        /// <param name="e">E.</param>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            // Without a callback, ticks are ignored.
            if (_OnElapsedTimeCallback == null) return;

            _OnElapsedTimeCallback();
        }

        #endregion
    }
}
