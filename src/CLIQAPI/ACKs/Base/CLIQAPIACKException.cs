/*
 * Groups ACK-area failures under CLIQAPIException; the single constructor requires an inner
 * exception, which it passes to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.ACKs.Base {
    public class CLIQAPIACKException : CLIQAPIException {
        #region Constructors
        public CLIQAPIACKException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
