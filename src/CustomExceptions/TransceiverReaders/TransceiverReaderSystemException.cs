using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the system transceiver
    /// </summary>
    public class TransceiverReaderSystemException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the system transceiver exception
        /// </summary>
        public TransceiverReaderSystemException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
