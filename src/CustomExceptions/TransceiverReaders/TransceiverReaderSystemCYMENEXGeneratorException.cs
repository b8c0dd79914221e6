using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the system CYMENEX generator transceiver
    /// </summary>
    public class TransceiverReaderSystemCYMENEXGeneratorException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the system CYMENEX generator transceiver exception
        /// </summary>
        public TransceiverReaderSystemCYMENEXGeneratorException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
