/*
 * Distinct type for a failure to create AA key information while importing a migration; it derives
 * directly from CLIQAPIException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIImportingMigrationCreateAAKeyInformationException : CLIQAPIException {
        #region Constructors
        public CLIQAPIImportingMigrationCreateAAKeyInformationException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
