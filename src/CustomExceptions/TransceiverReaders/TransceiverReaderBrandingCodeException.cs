using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the branding code transceiver
    /// </summary>
    public class TransceiverReaderBrandingCodeException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the branding code transceiver exception
        /// </summary>
        public TransceiverReaderBrandingCodeException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
