/*
 * Wraps a caught exception as InnerException and supplies an empty message.
 */
using System;

namespace CustomExceptions.General.Transceivers.Base
{
    public class TransceiverException : Exception
    {
        public TransceiverException(Exception innerException) : base("", innerException)
        { }
    }
}
