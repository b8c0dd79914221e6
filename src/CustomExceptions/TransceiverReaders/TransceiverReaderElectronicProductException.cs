using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the electronic product transceiver
    /// </summary>
    public class TransceiverReaderElectronicProductException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the electronic product transceiver exception
        /// </summary>
        public TransceiverReaderElectronicProductException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
