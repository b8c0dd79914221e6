/*
 * Distinct token-key type for a token key UID that is not valid; it derives from
 * CLIQAPITokenKeysException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.TokenKeys.Base;

namespace CLIQAPI.Exceptions.TokenKeys {
    public class CLIQAPITokenKeysTokenKeyUIDNotValidException : CLIQAPITokenKeysException {
        #region Constructors
        public CLIQAPITokenKeysTokenKeyUIDNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
