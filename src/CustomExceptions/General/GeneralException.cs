/*
 * Two exceptions with empty base messages: GeneralKeyChangedException carries nothing, while
 * UnknownException carries either a numeric fault code or a wrapped exception whose Message it
 * reuses, and writes its text through ExceptionData with the fault code added.
 */
using System;

namespace CustomExceptions.General {
    public class GeneralKeyChangedException : Exception {

        public GeneralKeyChangedException() : base("") { }
    }

    public class UnknownException : Exception {
        private int _FaultCode;
        private Exception _Exception;

        /// <summary>
        /// Only the fault code is set here, so ChildException stays null.
        /// </summary>
        public UnknownException(int faultCode) : base("") {
            _FaultCode = faultCode;
        }

        /// <summary>
        /// FaultCode stays 0 on this path, so ToString reports "FaultCode = 0" for a wrapped
        /// exception.
        /// </summary>
        public UnknownException(Exception childException) : base(childException.Message) {
            _Exception = childException;
        }

        #region properties
        public int FaultCode {
            get {
                return _FaultCode;
            }
        }

        public Exception ChildException {
            get {
                return _Exception;
            }
        }
        #endregion

        #region overrides 
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            exceptionData.AddCustomData("FaultCode = " + FaultCode.ToString());

            return exceptionData.ToString();
        }
        #endregion

    }

}
