using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the backup request transceiver
    /// </summary>
    public class TransceiverReaderBackupRequestException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the backup request transceiver exception
        /// </summary>
        public TransceiverReaderBackupRequestException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
