/*
 * Wraps another exception in a CLIQ-specific type with an empty message.
 */
using System;
namespace CustomExceptions.CLIQ.Base {
    public class CLIQException : Exception {
        public CLIQException(Exception innerException) : base(string.Empty, innerException)
        {}
    }
}
