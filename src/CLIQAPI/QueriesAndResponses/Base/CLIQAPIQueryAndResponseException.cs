/*
 * Common base for the query-and-response exceptions, letting one handler catch them; its
 * constructor always requires an inner exception.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.QueriesAndResponses.Base {
    public class CLIQAPIQueryAndResponseException : CLIQAPIException {
        #region Constructors
        public CLIQAPIQueryAndResponseException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
