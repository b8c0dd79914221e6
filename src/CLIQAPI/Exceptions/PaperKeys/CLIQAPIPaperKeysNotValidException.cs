/*
 * Distinct type for paper keys that are not valid, catchable as CLIQAPIPaperKeysException; the
 * inner exception is optional.
 */
using System;
using CLIQAPI.PaperKeys.Base;

namespace CLIQAPI.Exceptions.PaperKeys {
    public class CLIQAPIPaperKeysNotValidException : CLIQAPIPaperKeysException {
        #region Constructors
        public CLIQAPIPaperKeysNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
