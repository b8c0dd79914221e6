/*
 * Common base for the token-key exceptions, letting one handler catch them; its constructor always
 * requires an inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.TokenKeys.Base {
    public class CLIQAPITokenKeysException : CLIQAPIException {
        #region Constructors
        public CLIQAPITokenKeysException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
