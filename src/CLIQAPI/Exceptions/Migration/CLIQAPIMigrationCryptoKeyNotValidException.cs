/*
 * Distinct migration type for a crypto key that is not valid; it derives directly from
 * CLIQAPIException, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration {
    public class CLIQAPIMigrationCryptoKeyNotValidException : CLIQAPIException {
        #region Constructors
        public CLIQAPIMigrationCryptoKeyNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
