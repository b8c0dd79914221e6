/*
 * Distinct query-and-response type for a received command with the wrong length; it derives from
 * the query-and-response base, and the inner exception is optional.
 */
using System;
using CLIQAPI.QueriesAndResponses.Base;

namespace CLIQAPI.Exceptions.QueriesAndResponses {
    public class CLIQAPIQueryAndResponseReceivedWrongCommandLengthException : CLIQAPIQueryAndResponseException {
        #region Constructors
        public CLIQAPIQueryAndResponseReceivedWrongCommandLengthException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
