using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the versions transceiver
    /// </summary>
    public class TransceiverReaderVersionsException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the versions transceiver exception
        /// </summary>
        public TransceiverReaderVersionsException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
