/*
 * Carries a PD port number and a function name alongside the inner exception and renders them
 * through ExceptionData. Only the second constructor sets them; the parameterless one leaves port
 * 0 and an empty name.
 */
using IxteTor;
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Others {
    public class CLIQAPICommandNotAllowedInPDPortException : CLIQAPIException {
        #region Fields
        private byte _PDPort;
        private string _FunctionName = "";
        #endregion
        #region Constructors
        public CLIQAPICommandNotAllowedInPDPortException(Exception innerException = null) : base(innerException) { }
        public CLIQAPICommandNotAllowedInPDPortException(byte pdPort, string functionName, Exception innerException = null) : base(innerException) {
            _PDPort = pdPort;
            _FunctionName = functionName;
        }
        #endregion
        #region Properties
        public byte PDPort { get { return _PDPort; } }
        public string FunctionName { get { return _FunctionName; } }
        #endregion
        #region Methods
        public override string ToString() {
            ExceptionData data = new ExceptionData(this);
            // Both custom lines depend on the function name. With pdPort 3 and functionName
            // "Open", the output ends with the custom header, then "PDPort = 3" and "Function Name
            // = Open". An empty name drops the port line too, even when the port is non-zero.
            if (!string.IsNullOrEmpty(FunctionName)) {
                data.AddCustomData("PDPort = " + PDPort.ToString());
                data.AddCustomData("Function Name = " + FunctionName.ToString());
            }
            return data.ToString();
        }
        #endregion
    }
}
