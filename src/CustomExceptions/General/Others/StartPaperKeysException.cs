/*
 * Adds no fields and forwards the optional inner exception to OthersBaseException.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class StartPaperKeysException : OthersBaseException {
        public StartPaperKeysException(Exception innerException = null)
            : base(innerException) { }
    }
}
