/*
 * Raised for a command name that is already loaded. It keeps the name, forwards the optional inner
 * exception to IOCLoaderException, and adds the name to the ExceptionData text.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderCommandAlreadyLoadedException : IOCLoaderException {
        private string _CommandName = "";

        
        public IoCLoaderCommandAlreadyLoadedException(string commandName, Exception innerException = null)
            : base(innerException) {
            _CommandName = commandName;
        }

        #region properties
        public string CommandName {
            get {
                return _CommandName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Empty names are skipped, which matches the field's default of "", so no bare label
            // is written.
            if (CommandName.Equals("") == false)
                exceptionData.AddCustomData("CommandName = " + CommandName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
