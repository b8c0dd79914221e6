/*
 * Common base for the secure-database exceptions, and also for the serial number key not-found
 * types; its constructor always requires an inner exception.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.SecureDatabase.Base {
    public class CLIQAPISecureDatabaseException : CLIQAPIException {
        #region Constructors
        public CLIQAPISecureDatabaseException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
