using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the user rights transceiver
    /// </summary>
    public class TransceiverReaderUserRightsException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the user rights transceiver exception
        /// </summary>
        public TransceiverReaderUserRightsException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
