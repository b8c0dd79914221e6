/*
 * Distinct token-key type for a key that is disabled; it derives from CLIQAPITokenKeysException,
 * and the inner exception defaults to null.
 */
using System;
using CLIQAPI.Exceptions.TokenKeys.Base;

namespace CLIQAPI.Exceptions.TokenKeys {
    public class CLIQAPITokenKeyIsDisableException : CLIQAPITokenKeysException {
        #region Constructors
        public CLIQAPITokenKeyIsDisableException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
