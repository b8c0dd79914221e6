/*
 * Wraps a caught exception as its inner exception, adding no message text of its own.
 */
using System;

namespace CustomExceptions.Parameters.Base
{
    public class UserAuthenticationException : Exception
    {
        public UserAuthenticationException(Exception innerException) : base("", innerException) { }
    }
}
