/*
 * Distinct token-key type for a token key group that is not valid; it derives from
 * CLIQAPITokenKeysException, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.Exceptions.TokenKeys.Base;

namespace CLIQAPI.Exceptions.TokenKeys {
    public class CLIQAPITokenKeysTokenKeyGroupNotValidException : CLIQAPITokenKeysException {
        #region Constructors
        public CLIQAPITokenKeysTokenKeyGroupNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
