/*
 * Distinct query-and-response type for query data whose length is too big; it derives from the
 * query-and-response base, and the inner exception is optional.
 */
using System;
using CLIQAPI.QueriesAndResponses.Base;

namespace CLIQAPI.Exceptions.QueriesAndResponses {
    public class CLIQAPIQueryAndResponseQueryDataLengthTooBigException : CLIQAPIQueryAndResponseException {
        #region Constructors
        public CLIQAPIQueryAndResponseQueryDataLengthTooBigException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
