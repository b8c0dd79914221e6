/*
 * Distinct secure-database type for database tables that already exist; catchable as
 * CLIQAPISecureDatabaseException, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.SecureDatabase.Base;

namespace CLIQAPI.Exceptions.SecureDatabase {
    public class CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException : CLIQAPISecureDatabaseException {
        #region Constructors
        public CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
