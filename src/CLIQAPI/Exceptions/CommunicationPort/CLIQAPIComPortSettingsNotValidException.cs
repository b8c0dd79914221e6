/*
 * Distinct type for com-port settings that are not valid; it derives from CLIQAPIComPortException,
 * and the inner exception defaults to null.
 */
using System;
using CLIQAPI.CommunicationPort.Base;

namespace CLIQAPI.Exceptions.CommunicationPort {
    public class CLIQAPIComPortSettingsNotValidException : CLIQAPIComPortException {
        #region Constructors
        public CLIQAPIComPortSettingsNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
