using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the backup information transceiver
    /// </summary>
    public class TransceiverReaderBackupInformationException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the backup information transceiver exception
        /// </summary>
        public TransceiverReaderBackupInformationException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
