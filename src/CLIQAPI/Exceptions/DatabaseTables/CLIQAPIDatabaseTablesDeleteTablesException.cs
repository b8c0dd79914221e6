/*
 * Distinct type for a failure to delete tables, catchable as CLIQAPIDatabaseTablesException; the
 * inner exception is optional and defaults to null.
 */
using System;
using CLIQAPI.DatabaseTables.Base;

namespace CLIQAPI.Exceptions.DatabaseTables {
    public class CLIQAPIDatabaseTablesDeleteTablesException : CLIQAPIDatabaseTablesException {
        #region Constructors
        public CLIQAPIDatabaseTablesDeleteTablesException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
