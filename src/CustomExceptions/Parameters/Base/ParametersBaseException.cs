/*
 * Wraps a caught exception as its inner exception, adding no message text of its own.
 */
using System;

namespace CustomExceptions.Parameters.Base
{
    public class ParametersBaseException : Exception
    {
        public ParametersBaseException(Exception innerException) : base("", innerException) { }
    }
}
