#region References

using System;

#endregion

namespace Actions.Utils
{
    /// <summary>
    /// An event arg that holds either a canceled-by-user flag or an exception.
    /// </summary>
    public class CanceledEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the parameterless constructor.
        /// </summary>
        private bool _CanceledByUser;

        private Exception _Exception;

        /// <summary>
        /// This constructor means the user cancelled, so Exception stays null.
        /// </summary>
        public CanceledEventArgs()
        {
            _CanceledByUser = true;
        }

        /// <summary>
        /// This constructor means an exception caused the cancel, so CanceledByUser stays false.
        /// The exception may be null if null is passed.
        /// </summary>
        public CanceledEventArgs(Exception exception)
        {
            _Exception = exception;
        }

        #region Properties

        public bool CanceledByUser => _CanceledByUser;

        public Exception Exception => _Exception;

        #endregion
    }
}
