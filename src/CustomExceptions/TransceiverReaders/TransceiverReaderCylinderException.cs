using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the cylinder transceiver
    /// </summary>
    public class TransceiverReaderCylinderException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the cylinder transceiver exception
        /// </summary>
        public TransceiverReaderCylinderException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
