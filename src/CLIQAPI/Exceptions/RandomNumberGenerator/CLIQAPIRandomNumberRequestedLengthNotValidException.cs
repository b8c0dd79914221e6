/*
 * Distinct random-number-generator type for a requested length that is not valid; it derives from
 * the generator base, and the inner exception is optional.
 */
using System;
using CLIQAPI.RandomNumberGenerator.Base;

namespace CLIQAPI.Exceptions.RandomNumberGenerator {
    public class CLIQAPIRandomNumberRequestedLengthNotValidException : CLIQAPIRandomNumberGeneratorException {
        #region Constructors
        public CLIQAPIRandomNumberRequestedLengthNotValidException(Exception innerException = null) : base(innerException) { }
        #endregion
    }
}
