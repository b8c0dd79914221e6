/*
 * Distinct query-and-response type for a received timeout; it derives from the query-and-response
 * base, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.QueriesAndResponses.Base;

namespace CLIQAPI.Exceptions.QueriesAndResponses {
    public class CLIQAPIQueryAndResponseTimeOutReceivedException : CLIQAPIQueryAndResponseException {
        #region Constructors
        public CLIQAPIQueryAndResponseTimeOutReceivedException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
