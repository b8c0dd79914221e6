/*
 * Distinct query-and-response type for when the number of attempts is reached; it derives from the
 * query-and-response base, and the inner exception is optional.
 */
using System;
using CLIQAPI.QueriesAndResponses.Base;

namespace CLIQAPI.Exceptions.QueriesAndResponses {
    public class CLIQAPIQueryAndResponseNumberOfAttempsReachedException : CLIQAPIQueryAndResponseException {
        #region Constructors
        public CLIQAPIQueryAndResponseNumberOfAttempsReachedException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
