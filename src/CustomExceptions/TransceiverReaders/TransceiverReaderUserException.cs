using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the user transceiver
    /// </summary>
    public class TransceiverReaderUserException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the user transceiver exception
        /// </summary>
        public TransceiverReaderUserException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
