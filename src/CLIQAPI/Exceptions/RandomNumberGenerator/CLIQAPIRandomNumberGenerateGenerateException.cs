/*
 * Distinct random-number-generator type for a failure during generation; it derives from the
 * generator base, and the inner exception defaults to null.
 */
using System;
using CLIQAPI.RandomNumberGenerator.Base;

namespace CLIQAPI.Exceptions.RandomNumberGenerator {
    public class CLIQAPIRandomNumberGenerateGenerateException : CLIQAPIRandomNumberGeneratorException {
        #region Constructors
        public CLIQAPIRandomNumberGenerateGenerateException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
