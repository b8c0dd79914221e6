using CustomExceptions.TransceiverReaders.Base;
using System;

namespace CustomExceptions.TransceiverReaders
{
    /// <summary>
    /// Exception thrown when there is a error in the openCAN custom tasks transceiver
    /// </summary>
    public class TransceiverReaderCustomTaskException : TransceiverReaderException
    {
        /// <summary>
        /// Default constructor for the openCAN custom tasks transceiver exception
        /// </summary>
        public TransceiverReaderCustomTaskException(System.Exception innerException = null) : base(innerException)
        {

        }
    }
}
