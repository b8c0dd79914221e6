/*
 * Distinct migration type for a failure to save a file; it derives straight from CLIQAPIException,
 * and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationSaveFileException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationSaveFileException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
