/*
 * Distinct migration type for an invalid number of software rows; it derives directly from
 * CLIQAPIException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationNumberOfSoftwareRowsNotValidException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationNumberOfSoftwareRowsNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
