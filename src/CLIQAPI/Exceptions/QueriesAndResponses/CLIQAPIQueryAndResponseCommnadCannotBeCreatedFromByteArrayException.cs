/*
 * Distinct type for a failure to build a command from a byte array, catchable as
 * CLIQAPIQueryAndResponseException; the inner exception is optional.
 */
using System;
using CLIQAPI.QueriesAndResponses.Base;

namespace CLIQAPI.Exceptions.QueriesAndResponses {
    public class CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException : CLIQAPIQueryAndResponseException {
        #region Constructors
        public CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
