/*
 * Carries an optional function name alongside the inner exception and renders both through
 * ExceptionData. ToString builds a fresh ExceptionData on every call, so repeated calls give the
 * same text and custom lines never pile up.
 */
using IxteTor;
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Others {
    public class CLIQAPIASIC2SpecificFunctionException : CLIQAPIException {
        #region Fields
        private string _FunctionName = "";
        #endregion
        #region Constructors
        public CLIQAPIASIC2SpecificFunctionException(Exception innerException = null) : base(innerException) { }
        public CLIQAPIASIC2SpecificFunctionException(string functionName, Exception innerException = null) : base(innerException) {
            _FunctionName = functionName;
        }
        #endregion
        #region Properties
        public string FunctionName { get { return _FunctionName; } }
        #endregion
        #region Methods
        public override string ToString() {
            ExceptionData data = new ExceptionData(this);
            // Null and empty names both skip the custom section, so the parameterless constructor
            // yields only the three header lines.
            if (!string.IsNullOrEmpty(FunctionName)) {
                data.AddCustomData("Function Name = " + FunctionName);
            }
            return data.ToString();
        }
        #endregion
    }
}
