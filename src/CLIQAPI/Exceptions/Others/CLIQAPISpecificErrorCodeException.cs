/*
 * Wraps an integer error code, which the only constructor requires, and appends it to the
 * ExceptionData report in ToString.
 */
using IxteTor;
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Others {
    public class CLIQAPISpecificErrorCodeException : CLIQAPIException {
        #region Fields
        private int _ErrorCode;
        #endregion
        #region Constructors
        public CLIQAPISpecificErrorCodeException(int errorCode, Exception innerException = null) : base(innerException) {
            _ErrorCode = errorCode;
        }
        #endregion
        #region Properties
        public int ErrorCode { get { return _ErrorCode; } }
        #endregion
        #region Methods
        public override string ToString() {
            ExceptionData data = new ExceptionData(this);
            // This line is written unconditionally, so code 0 still prints as "ErrorCode = 0",
            // unlike the zero check in CLIQAPIRemotePDException.
            data.AddCustomData("ErrorCode = " + ErrorCode.ToString());
            return data.ToString();
        }
        #endregion
    }
}
