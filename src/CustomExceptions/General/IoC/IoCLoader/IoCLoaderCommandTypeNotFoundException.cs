/*
 * Signals that a command type could not be found by name. The name is kept, the optional inner
 * exception goes to IOCLoaderException, and ToString adds the name through ExceptionData.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderCommandTypeNotFoundException : IOCLoaderException {
        /// <summary>
        /// Starts as "", which ToString reads as no name.
        /// </summary>
        private string _CommandTypeName = "";

        
        public IoCLoaderCommandTypeNotFoundException(string commandTypeName, Exception innerException = null)
            : base(innerException) {
            _CommandTypeName = commandTypeName;
        }

        #region properties
        public string CommandTypeName {
            get {
                return _CommandTypeName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // The name is written only when it is not empty.
            if (CommandTypeName.Equals("") == false)
                exceptionData.AddCustomData("CommandTypeName = " + CommandTypeName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
