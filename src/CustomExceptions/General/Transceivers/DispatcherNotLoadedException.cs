/*
 * Reports a dispatcher that is not loaded, optionally by name, and passes the optional inner
 * exception to TransceiverException. ToString adds the name to the ExceptionData text when it is
 * not empty.
 */
using System;

using CustomExceptions.General.Transceivers.Base;

namespace CustomExceptions.General.Transceivers {
    public class DispatcherNotLoadedException : TransceiverException {
        /// <summary>
        /// Starts as "" so that the constructor without a name leaves a value the empty check in
        /// ToString can test.
        /// </summary>
        private string _DispatcherName = "";
        
        public DispatcherNotLoadedException(Exception innerException = null)
            : base(innerException) {}
        public DispatcherNotLoadedException(string dispatcherName, Exception innerException = null)
            : base(innerException) {
            _DispatcherName = dispatcherName;
        }

        #region properties
        public string DispatcherName {
            get {
                return _DispatcherName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            if (DispatcherName.Equals("") == false)
                exceptionData.AddCustomData("DispatcherName = " + DispatcherName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
