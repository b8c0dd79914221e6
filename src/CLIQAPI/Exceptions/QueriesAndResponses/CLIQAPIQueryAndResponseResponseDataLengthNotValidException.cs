/*
 * Distinct query-and-response type for response data of invalid length; it derives from the
 * query-and-response base, and the inner exception is optional.
 */
using System;
using CLIQAPI.QueriesAndResponses.Base;

namespace CLIQAPI.Exceptions.QueriesAndResponses {
    public class CLIQAPIQueryAndResponseResponseDataLengthNotValidException : CLIQAPIQueryAndResponseException {
        #region Constructors
        public CLIQAPIQueryAndResponseResponseDataLengthNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
