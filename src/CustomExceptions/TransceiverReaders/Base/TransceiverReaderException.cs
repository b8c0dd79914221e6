using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders.Base
{
    /// <summary>
    /// Base exception for all transceiver readers exceptions
    /// </summary>
    public class TransceiverReaderException : Exception
    {
        /// <summary>
        /// Reuses the inner message; with no inner exception the base Exception supplies its
        /// default message.
        /// </summary>
        public TransceiverReaderException(System.Exception innerException) : base(innerException != null ? innerException.Message : null, innerException)
        {

        }
    }
}
