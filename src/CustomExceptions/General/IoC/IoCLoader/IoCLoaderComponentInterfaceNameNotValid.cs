/*
 * Reports an interface name that is not valid. It stores the name, hands the optional inner
 * exception to IOCLoaderException, and in ToString writes through ExceptionData, adding the name
 * when it is not empty.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderComponentInterfaceNameNotValid : IOCLoaderException {
        private string _InterfaceName = "";

        
        public IoCLoaderComponentInterfaceNameNotValid(string interfaceName, Exception innerException = null)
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

            // Skipping "" keeps an empty InterfaceName label out of the output.
            if (InterfaceName.Equals("") == false)
                exceptionData.AddCustomData("InterfaceName = " + InterfaceName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
