/*
 * Wraps an inner exception in a preparation-specific type whose own message is always empty.
 */
using System;

namespace CustomExceptions.CLIQPreparation.Base {

    public class CLIQPreparationCustomBaseException : Exception {
        public CLIQPreparationCustomBaseException(Exception innerException) : base(string.Empty, innerException) {
        }
    }
}
