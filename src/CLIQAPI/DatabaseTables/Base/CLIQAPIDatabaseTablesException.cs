/*
 * Common base for the database-table exceptions, letting one handler catch them; its constructor
 * always requires an inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.DatabaseTables.Base {
    public class CLIQAPIDatabaseTablesException : CLIQAPIException {
        #region Constructors
        public CLIQAPIDatabaseTablesException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
