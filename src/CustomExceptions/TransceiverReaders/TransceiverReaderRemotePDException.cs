using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the remote PD transceiver
    /// </summary>
    public class TransceiverReaderRemotePDException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the remote PD transceiver exception
        /// </summary>
        public TransceiverReaderRemotePDException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
