/*
 * Distinct initialization type for an error during finalization; it derives from
 * CLIQAPIInitializationException, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.Initialization.Base;

namespace CLIQAPI.Initialization {
    public class CLIQAPIInitializationFinalizationErrorException : CLIQAPIInitializationException {
        #region Constructors
        public CLIQAPIInitializationFinalizationErrorException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
