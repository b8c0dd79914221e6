/*
 * Distinct random-number-generator type for a failure to set the state; it derives from the
 * generator base, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.RandomNumberGenerator.Base;

namespace CLIQAPI.Exceptions.RandomNumberGenerator {
    public class CLIQAPIRandomNumberGeneratorSetStateException : CLIQAPIRandomNumberGeneratorException {
        #region Constructors
        public CLIQAPIRandomNumberGeneratorSetStateException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
