/*
 * Common base for the random-number-generator exceptions, letting one handler catch them; its
 * constructor always requires an inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.RandomNumberGenerator.Base {
    public class CLIQAPIRandomNumberGeneratorException : CLIQAPIException {
        #region Constructors
        public CLIQAPIRandomNumberGeneratorException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
