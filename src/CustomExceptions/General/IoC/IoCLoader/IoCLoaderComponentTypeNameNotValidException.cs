/*
 * Reports a component type name that is not valid. It stores the name, passes the optional inner
 * exception to IOCLoaderException, and in ToString adds the name to the ExceptionData output if it
 * is not empty.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderComponentTypeNameNotValidException : IOCLoaderException {
        private string _TypeName = "";

        
        public IoCLoaderComponentTypeNameNotValidException(string typeName, Exception innerException = null)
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

            // "" is treated as no name and produces no line.
            if (TypeName.Equals("") == false)
                exceptionData.AddCustomData("TypeName = " + TypeName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
