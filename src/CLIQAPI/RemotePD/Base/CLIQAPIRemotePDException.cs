/*
 * Carries an optional integer error code for remote PD failures and adds it to the ExceptionData
 * report. The constructor without a code leaves the field at 0.
 */
using IxteTor;
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.RemotePD.Base {
    public class CLIQAPIRemotePDException : CLIQAPIException {
        #region Fields
        private int _ErrorCode;
        #endregion
        #region Constructors
        public CLIQAPIRemotePDException(Exception innerException) : base(innerException) { }
        public CLIQAPIRemotePDException(Exception innerException, int errorCode) : base(innerException) {
            _ErrorCode = errorCode;
        }
        #endregion
        #region Properties
        public int ErrorCode { get { return _ErrorCode; } }
        #endregion
        #region Methods
        public override string ToString() {
            ExceptionData data = new ExceptionData(this);
            // Zero means unset, so an explicit code of 0 prints nothing, unlike
            // CLIQAPISpecificErrorCodeException. The argument order here is innerException then
            // errorCode, the reverse of that class.
            if (ErrorCode != 0) {
                data.AddCustomData("ErrorCode = " + ErrorCode.ToString());
            }
            return data.ToString();
        }
        #endregion
    }
}
