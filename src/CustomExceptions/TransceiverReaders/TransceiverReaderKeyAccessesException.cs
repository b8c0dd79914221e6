using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the key accesses transceiver
    /// </summary>
    public class TransceiverReaderKeyAccessesException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the key accesses transceiver exception
        /// </summary>
        public TransceiverReaderKeyAccessesException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
