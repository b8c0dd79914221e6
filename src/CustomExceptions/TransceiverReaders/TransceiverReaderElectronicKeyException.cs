using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the electronic key transceiver
    /// </summary>
    public class TransceiverReaderElectronicKeyException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the electronic key transceiver exception
        /// </summary>
        public TransceiverReaderElectronicKeyException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
