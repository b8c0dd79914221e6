/*
 * Distinct type for a failure to create random modifier information while importing a migration;
 * it derives directly from CLIQAPIException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIImportingMigrationCreateRandomModifierInformationException : CLIQAPIException {
        #region Constructors
        public CLIQAPIImportingMigrationCreateRandomModifierInformationException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
