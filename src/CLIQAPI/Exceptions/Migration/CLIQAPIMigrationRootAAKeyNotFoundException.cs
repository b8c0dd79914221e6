/*
 * Distinct migration type for a root AA key that is not found; it derives directly from
 * CLIQAPIException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationRootAAKeyNotFoundException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationRootAAKeyNotFoundException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
