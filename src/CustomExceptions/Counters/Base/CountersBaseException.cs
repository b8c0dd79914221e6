/*
 * Wraps an inner exception in a counters-specific type with an empty message.
 */
using System;
namespace CustomExceptions.Counters.Base {
    public class CountersBaseException : Exception {
        public CountersBaseException(Exception innerException) : base(string.Empty, innerException) {
        }
    }
}
