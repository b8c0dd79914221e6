/*
 * Wraps another exception as its inner exception, keeping the message empty.
 */
using System;

namespace CustomExceptions.LongProcesses.Base
{
    public class LongProcessesBaseException : Exception
    {
        public LongProcessesBaseException(Exception innerException) : base("", innerException)
        { }
    }
}
