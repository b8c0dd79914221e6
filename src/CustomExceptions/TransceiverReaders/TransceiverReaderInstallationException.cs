using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the installation transceiver
    /// </summary>
    public class TransceiverReaderInstallationException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the installation transceiver exception
        /// </summary>
        public TransceiverReaderInstallationException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
