/*
 * Distinct com-port type whose name joins two cases, not authorized or already opened; catchable
 * as CLIQAPIComPortException, and the inner exception is optional.
 */
using System;
using CLIQAPI.CommunicationPort.Base;

namespace CLIQAPI.Exceptions.CommunicationPort {
    public class CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException : CLIQAPIComPortException {
        #region Constructors
        public CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
