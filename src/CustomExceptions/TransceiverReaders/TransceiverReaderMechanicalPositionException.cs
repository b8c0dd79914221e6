using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the mechanical position transceiver
    /// </summary>
    public class TransceiverReaderMechanicalPositionException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the mechanical position transceiver exception
        /// </summary>
        public TransceiverReaderMechanicalPositionException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
