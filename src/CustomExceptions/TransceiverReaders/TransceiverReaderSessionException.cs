using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the session transceiver
    /// </summary>
    public class TransceiverReaderSessionException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the session transceiver exception
        /// </summary>
        public TransceiverReaderSessionException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
