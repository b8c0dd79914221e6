/*
 * Wraps another exception as its inner exception, leaving the message empty.
 */
using System;

namespace CustomExceptions.General.IoC.Base
{
    public class IoCException : Exception
    {
        public IoCException(Exception innerException) : base("", innerException)
        { }
    }
}
