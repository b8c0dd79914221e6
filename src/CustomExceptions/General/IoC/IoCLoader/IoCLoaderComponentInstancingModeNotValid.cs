/*
 * Signals an instancing mode name that is not valid. It keeps that name, forwards the optional
 * inner exception to IOCLoaderException, and in ToString adds the name to the ExceptionData text.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader {
    public class IoCLoaderComponentInstancingModeNotValid : IOCLoaderException {
        private string _InstanceModeName;

        
        public IoCLoaderComponentInstancingModeNotValid(string instanceModeName, Exception innerException = null)
            : base(innerException) {
            _InstanceModeName = instanceModeName;
        }

        #region properties
        public string InstanceModeName {
            get {
                return _InstanceModeName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // There is no empty check here and the field has no default, so a null name becomes
            // empty when joined and leaves just "InstanceModeName = ".
            exceptionData.AddCustomData("InstanceModeName = " + InstanceModeName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
