/*
 * Distinct token-key type for a key that is not found; it derives from CLIQAPITokenKeysException,
 * and the inner exception is optional.
 */
using System;
using CLIQAPI.Exceptions.TokenKeys.Base;

namespace CLIQAPI.Exceptions.TokenKeys {
    public class CLIQAPITokenKeyNotFoundException : CLIQAPITokenKeysException {
        #region Constructors
        public CLIQAPITokenKeyNotFoundException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
