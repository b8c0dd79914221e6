/*
 * Distinct secure-database type for a failure while checking whether the database exists;
 * catchable as CLIQAPISecureDatabaseException, and the inner exception is optional.
 */
using System;
using CLIQAPI.SecureDatabase.Base;

namespace CLIQAPI.Exceptions.SecureDatabase {
    public class CLIQAPISecureDatabaseCheckDatabaseExistsException : CLIQAPISecureDatabaseException {
        #region Constructors
        public CLIQAPISecureDatabaseCheckDatabaseExistsException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
