/*
 * Reports that an instance of a service type could not be created in a named context. It stores
 * the Type and the context string and forwards the optional inner exception to
 * ServiceManagerBaseException.
 */
using System;

using CustomExceptions.Managers.ServiceManager.Base;

namespace CustomExceptions.Managers.ServiceManager {
    public class ServiceManagerCouldNotCreateServiceInstance : Base.ServiceManagerBaseException {
        /// <summary>
        /// Exposed by ServiceType but not written by ToString.
        /// </summary>
        private Type _ServiceType;
        private string _ServiceContext;

        
        public ServiceManagerCouldNotCreateServiceInstance(Type serviceType, string serviceContext, Exception innerException = null)
            : base(innerException) {
            _ServiceType = serviceType;
            _ServiceContext = serviceContext;
        }

        #region properties
        public Type ServiceType {
            get {
                return _ServiceType;
            }
        }
        #endregion

        #region properties

        public string ServiceContext {
            get {
                return _ServiceContext;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Only the context is added, with no null check, so a null context gives just
            // "ServiceContext = ".
            exceptionData.AddCustomData("ServiceContext = " + ServiceContext);

            return exceptionData.ToString();
        }
        #endregion
    }
}
