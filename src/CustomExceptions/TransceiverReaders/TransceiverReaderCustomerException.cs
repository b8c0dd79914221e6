using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the customer transceiver
    /// </summary>
    public class TransceiverReaderCustomerException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the customer transceiver exception
        /// </summary>
        public TransceiverReaderCustomerException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
