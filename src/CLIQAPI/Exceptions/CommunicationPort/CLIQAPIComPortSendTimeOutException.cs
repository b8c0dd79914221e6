/*
 * Send-timeout type that derives directly from CLIQAPIException, not CLIQAPIComPortException, so
 * handlers for the com-port base do not catch it.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.CommunicationPort {
    public class CLIQAPIComPortSendTimeOutException : CLIQAPIException {
        #region Constructors
        public CLIQAPIComPortSendTimeOutException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
