using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the marking results transceiver
    /// </summary>
    public class TransceiverReaderMarkingResultsException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the marking results transceiver exception
        /// </summary>
        public TransceiverReaderMarkingResultsException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
