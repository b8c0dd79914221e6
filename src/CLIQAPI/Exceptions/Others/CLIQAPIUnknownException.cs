/*
 * Distinct type for an unclassified failure; it derives directly from CLIQAPIException, and the
 * inner exception defaults to null.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Others {
    public class CLIQAPIUnknownException : CLIQAPIException {
        #region Constructors
        public CLIQAPIUnknownException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
