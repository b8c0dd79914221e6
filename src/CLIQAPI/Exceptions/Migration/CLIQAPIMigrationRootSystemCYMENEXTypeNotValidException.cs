/*
 * Distinct migration type for a root system CYMENEX type that is not valid; it derives directly
 * from CLIQAPIException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationRootSystemCYMENEXTypeNotValidException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationRootSystemCYMENEXTypeNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
