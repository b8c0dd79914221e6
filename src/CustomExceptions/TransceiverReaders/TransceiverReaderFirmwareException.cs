using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the firmware transceiver
    /// </summary>
    public class TransceiverReaderFirmwareException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the firmware transceiver exception
        /// </summary>
        public TransceiverReaderFirmwareException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
