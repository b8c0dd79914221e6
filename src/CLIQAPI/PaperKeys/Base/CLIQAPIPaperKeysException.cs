/*
 * Common base for the paper-key exceptions; its constructor requires an inner exception and
 * forwards it to CLIQAPIException.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.PaperKeys.Base {
    public class CLIQAPIPaperKeysException : CLIQAPIException {
        #region Constructors
        public CLIQAPIPaperKeysException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
