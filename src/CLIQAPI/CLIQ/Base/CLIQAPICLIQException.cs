/*
 * Groups CLIQ-area failures under CLIQAPIException; the constructor requires an inner exception,
 * which goes straight to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.CLIQ.Base {
    public class CLIQAPICLIQException : CLIQAPIException {
        #region Constructors
        public CLIQAPICLIQException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
