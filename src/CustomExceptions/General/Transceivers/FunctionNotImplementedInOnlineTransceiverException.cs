/*
 * Reports a function, by name, that the online transceiver does not implement. ToString adds the
 * name through ExceptionData, and the optional inner exception goes to TransceiverException.
 */
using System;

using CustomExceptions.General.Transceivers.Base;

namespace CustomExceptions.General.Transceivers {
    public class FunctionNotImplementedInOnlineTransceiverException : TransceiverException {
        private string _FunctionName;

        
        public FunctionNotImplementedInOnlineTransceiverException(string functionName, Exception innerException = null)
            : base(innerException) {
            _FunctionName = functionName;
        }

        #region properties
        public string FunctionName {
            get {
                return _FunctionName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // The name is written with no empty check, so the label appears even for a null or
            // empty name.
            exceptionData.AddCustomData("FunctionName = " + FunctionName);
            
            return exceptionData.ToString();
        }
        #endregion
    }
}
