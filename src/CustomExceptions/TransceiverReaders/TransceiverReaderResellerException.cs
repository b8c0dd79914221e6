using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the reseller transceiver
    /// </summary>
    public class TransceiverReaderResellerException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the reseller transceiver exception
        /// </summary>
        public TransceiverReaderResellerException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
