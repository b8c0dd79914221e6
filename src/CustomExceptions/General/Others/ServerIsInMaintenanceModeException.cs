/*
 * Holds no data and only passes the optional inner exception to OthersBaseException.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class ServerIsInMaintenanceModeException : OthersBaseException {
        public ServerIsInMaintenanceModeException(Exception innerException = null)
            : base(innerException) { }
    }
}
