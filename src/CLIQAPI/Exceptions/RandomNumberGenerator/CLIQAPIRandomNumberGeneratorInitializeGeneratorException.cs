/*
 * Distinct random-number-generator type for a failure to initialize the generator; it derives from
 * the generator base, and the inner exception is optional.
 */
using System;
using CLIQAPI.RandomNumberGenerator.Base;

namespace CLIQAPI.Exceptions.RandomNumberGenerator {
    public class CLIQAPIRandomNumberGeneratorInitializeGeneratorException : CLIQAPIRandomNumberGeneratorException {
        #region Constructors
        public CLIQAPIRandomNumberGeneratorInitializeGeneratorException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
