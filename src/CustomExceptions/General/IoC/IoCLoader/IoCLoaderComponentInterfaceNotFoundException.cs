/*
 * Signals that a component interface could not be found by name. The name is stored, the optional
 * inner exception goes to IOCLoaderException, and ToString adds the name through ExceptionData.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderComponentInterfaceNotFoundException : IOCLoaderException {
        private string _InterfaceName;

        
        public IoCLoaderComponentInterfaceNotFoundException(string interfaceName, Exception innerException = null)
            : base(innerException) {
            _InterfaceName = interfaceName;
        }

        #region properties
        public string InterfaceName {
            get {
                return _InterfaceName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // The name is added with no empty check, so a null or empty name still yields the bare
            // label.
            exceptionData.AddCustomData("InterfaceName = " + InterfaceName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
