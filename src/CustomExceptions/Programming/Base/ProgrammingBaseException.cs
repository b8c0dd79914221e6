/*
 * Wraps a caught exception as its inner exception, adding no message text of its own.
 */
using System;

namespace CustomExceptions.Programming.Base
{
    public class ProgrammingBaseException : Exception
    {
        public ProgrammingBaseException(Exception innerException) : base("", innerException) { }
    }
}
