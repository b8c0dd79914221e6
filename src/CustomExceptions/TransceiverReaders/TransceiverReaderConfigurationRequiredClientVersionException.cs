using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the configuration required client versionstransceiver
    /// </summary>
    public class TransceiverReaderConfigurationRequiredClientVersionException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the configuration required client versions transceiver exception
        /// </summary>
        public TransceiverReaderConfigurationRequiredClientVersionException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
