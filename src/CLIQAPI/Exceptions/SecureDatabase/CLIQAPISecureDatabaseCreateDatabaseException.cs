/*
 * Distinct secure-database type for a failure to create the database; catchable as
 * CLIQAPISecureDatabaseException, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.SecureDatabase.Base;

namespace CLIQAPI.Exceptions.SecureDatabase {
    public class CLIQAPISecureDatabaseCreateDatabaseException : CLIQAPISecureDatabaseException {
        #region Constructors
        public CLIQAPISecureDatabaseCreateDatabaseException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
