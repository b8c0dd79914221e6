using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the key group transceiver
    /// </summary>
    public class TransceiverReaderKeyGroupException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the key group transceiver exception
        /// </summary>
        public TransceiverReaderKeyGroupException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
