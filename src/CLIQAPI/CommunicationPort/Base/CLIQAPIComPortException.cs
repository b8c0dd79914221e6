/*
 * Common base for the com-port exceptions, so one catch handles them all; callers must always
 * supply an inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.CommunicationPort.Base {
    public class CLIQAPIComPortException : CLIQAPIException {
        #region Constructors
        public CLIQAPIComPortException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
