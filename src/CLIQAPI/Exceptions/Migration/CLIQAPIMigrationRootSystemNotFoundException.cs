/*
 * Distinct migration type for a root system that is not found; it derives directly from
 * CLIQAPIException, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationRootSystemNotFoundException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationRootSystemNotFoundException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
