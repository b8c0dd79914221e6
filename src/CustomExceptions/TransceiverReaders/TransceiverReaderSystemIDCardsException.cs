using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the system ID cards transceiver
    /// </summary>
    public class TransceiverReaderSystemIDCardsException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the system ID cards transceiver exception
        /// </summary>
        public TransceiverReaderSystemIDCardsException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
