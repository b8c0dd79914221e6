using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the usb bootloader transceiver
    /// </summary>
    public class TransceiverReaderBootloaderException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the usb bootloader transceiver exception
        /// </summary>
        public TransceiverReaderBootloaderException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
