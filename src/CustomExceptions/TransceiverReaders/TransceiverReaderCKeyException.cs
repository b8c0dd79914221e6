using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the read key transceiver
    /// </summary>
    public class TransceiverReaderCKeyException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the read key transceiver exception
        /// </summary>
        public TransceiverReaderCKeyException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
