/*
 * Base for service manager exceptions; its one constructor takes a required inner exception
 * argument and passes it to ManagersBaseException.
 */
using System;
using Interfaces.Misc;
using CustomExceptions.Managers.Base;

namespace CustomExceptions.Managers.ServiceManager.Base {
    public class ServiceManagerBaseException : ManagersBaseException {
        #region constructors
        public ServiceManagerBaseException(Exception innerException)
            : base(innerException) {
        }
        #endregion
    }
}
