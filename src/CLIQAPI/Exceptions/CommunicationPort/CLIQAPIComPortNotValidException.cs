/*
 * Distinct type for a com port that is not valid, catchable as CLIQAPIComPortException; the inner
 * exception is optional.
 */
using System;
using CLIQAPI.CommunicationPort.Base;

namespace CLIQAPI.Exceptions.CommunicationPort {
    public class CLIQAPIComPortNotValidException : CLIQAPIComPortException {
        #region Constructors
        public CLIQAPIComPortNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
