/*
 * Signals that a requested type could not be resolved. It keeps the Type, passes the optional
 * inner exception to IoCException, and in ToString adds the type's text to the ExceptionData
 * output.
 */
using System;

using CustomExceptions.General.IoC.Base;

namespace CustomExceptions.General.IoC {
    public class IoCCannotResolveTypeException : IoCException {
        private Type _UnresolvedType;
        
        public IoCCannotResolveTypeException(Type unresolvedType, Exception innerException = null)
            : base(innerException) {
            _UnresolvedType = unresolvedType;
        }

        #region properties
        public Type UnresolvedType {
            get {
                return _UnresolvedType;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Unlike the string-based loader exceptions, this makes no emptiness check, so the
            // type line is always written.
            exceptionData.AddCustomData("UnresolvedType = " + UnresolvedType.ToString());

            return exceptionData.ToString();
        }
        #endregion
    }
}
