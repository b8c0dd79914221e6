/*
 * Distinct secure-database type for a database type that is not valid; catchable as
 * CLIQAPISecureDatabaseException, and the inner exception is optional.
 */
using System;
using CLIQAPI.SecureDatabase.Base;

namespace CLIQAPI.Exceptions.SecureDatabase {
    public class CLIQAPISecureDatabaseDatabaseTypeNotValidException : CLIQAPISecureDatabaseException {
        #region Constructors
        public CLIQAPISecureDatabaseDatabaseTypeNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
