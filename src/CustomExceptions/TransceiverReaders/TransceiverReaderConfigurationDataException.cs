using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the configuration data transceiver
    /// </summary>
    public class TransceiverReaderConfigurationDataException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the configuration data transceiver exception
        /// </summary>
        public TransceiverReaderConfigurationDataException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
