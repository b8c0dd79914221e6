/*
 * Wraps a caught exception as its inner exception, adding no message text of its own.
 */
using System;

namespace CustomExceptions.Services.Base
{
    public class ServicesBaseException: Exception
    {
        public ServicesBaseException(Exception innerException) : base("", innerException) { }
    }
}
