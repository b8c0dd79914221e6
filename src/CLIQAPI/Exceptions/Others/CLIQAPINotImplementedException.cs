/*
 * Carries an optional function name alongside the inner exception; ToString builds a fresh
 * ExceptionData on each call and adds the name under the custom header.
 */
using IxteTor;
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Others {
    public class CLIQAPINotImplementedException : CLIQAPIException {
        #region Fields
        private string _FunctionName = "";
        #endregion
        #region Constructors
        public CLIQAPINotImplementedException(Exception innerException = null) : base(innerException) { }
        public CLIQAPINotImplementedException(string functionName, Exception innerException = null) : base(innerException) {
            _FunctionName = functionName;
        }
        #endregion
        #region Properties
        public string FunctionName { get { return _FunctionName; } }
        #endregion
        #region Methods
        public override string ToString() {
            ExceptionData data = new ExceptionData(this);
            // Null or empty names add nothing, so the parameterless constructor prints only the
            // type, message and stack trace lines.
            if (!string.IsNullOrEmpty(FunctionName)) {
                data.AddCustomData("Function Name = " + FunctionName);
            }
            return data.ToString();
        }
        #endregion
    }
}
