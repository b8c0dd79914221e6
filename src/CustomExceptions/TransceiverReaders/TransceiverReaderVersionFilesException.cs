using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the version files transceiver
    /// </summary>
    public class TransceiverReaderVersionFilesException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the version files transceiver exception
        /// </summary>
        public TransceiverReaderVersionFilesException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
