/*
 * Reports a control template type name that was not found. It keeps the name, passes the optional
 * inner exception to IOCLoaderException, and in ToString adds the name to ExceptionData's text.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderControlTemplateTypeNotFoundException : IOCLoaderException {
        private string _TypeName = "";

        
        public IoCLoaderControlTemplateTypeNotFoundException(string typeName, Exception innerException = null)
            : base(innerException) {
            _TypeName = typeName;
        }

        #region properties
        public string TypeName {
            get {
                return _TypeName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Because of the empty check, the default "" leaves the output with no TypeName line.
            if (TypeName.Equals("") == false)
                exceptionData.AddCustomData("TypeName = " + TypeName);
            
            return exceptionData.ToString();
        }
        #endregion
    }
}
