/*
 * Distinct migration type for a key modifier of invalid length; it derives straight from
 * CLIQAPIException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationKeyModifierLengthNotValidException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationKeyModifierLengthNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
