/*
 * Reports a cell style type name that could not be found. It keeps the name, hands the optional
 * inner exception to IOCLoaderException, and in ToString adds the name to the ExceptionData text.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderCellStyleTypeNotFoundException : IOCLoaderException {
        private string _TypeName = "";

        
        public IoCLoaderCellStyleTypeNotFoundException(string typeName, Exception innerException = null)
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

            // An empty name is left out, so "" adds no TypeName line to what ExceptionData builds.
            if (TypeName.Equals("") == false)
                exceptionData.AddCustomData("TypeName = " + TypeName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
