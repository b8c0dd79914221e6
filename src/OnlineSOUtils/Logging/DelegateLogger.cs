/*
 * Logger that forwards each message to a supplied action. A null action is rejected in the
 * constructor, so Log needs no null check.
 */
using System;

namespace OnlineSOUtils.Logging
{
    public class DelegateLogger : ILogger
    {
        private readonly Action<string> _logAction;

        public DelegateLogger(Action<string> logAction)
        {
            _logAction = logAction ?? throw new ArgumentNullException(nameof(logAction));
        }

        public void Log(string message)
        {
            _logAction.Invoke(message);
        }
    }
}
