/*
 * Common base for the initialization exceptions in this folder; its constructor always requires an
 * inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Initialization.Base {
    public class CLIQAPIInitializationException : CLIQAPIException {
        #region Constructors
        public CLIQAPIInitializationException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
