using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the USB downloader transceiver
    /// </summary>
    public class TransceiverReaderDownloaderException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the USB downloader transceiver exception
        /// </summary>
        public TransceiverReaderDownloaderException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
