/*
 * Token-key type, without the CLIQAPI prefix, for an operation the key cannot perform; it derives
 * from CLIQAPITokenKeysException, and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.TokenKeys.Base;

namespace CLIQAPI.Exceptions.TokenKeys {
    public class TokenKeysTokenKeyCannotPerformThisOperationException : CLIQAPITokenKeysException {
        #region Constructors
        public TokenKeysTokenKeyCannotPerformThisOperationException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
