/*
 * Distinct type for a PD port that is not valid; it derives directly from CLIQAPIException, and
 * the inner exception defaults to null.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Others {
    public class CLIQAPIPDPortNotValidException : CLIQAPIException {
        #region Constructors
        public CLIQAPIPDPortNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
