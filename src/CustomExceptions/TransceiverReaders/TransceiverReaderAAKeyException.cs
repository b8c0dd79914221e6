using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the authorized administrator transceiver
    /// </summary>
    public class TransceiverReaderAAKeyException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the authorized administrator transceiver exception
        /// </summary>
        public TransceiverReaderAAKeyException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
