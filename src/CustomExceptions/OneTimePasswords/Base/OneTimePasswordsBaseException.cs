/*
 * Holds a caught exception as InnerException, passing an empty message.
 */
using System;

namespace CustomExceptions.OneTimePasswords.Base
{
    public class OneTimePasswordsBaseException : Exception
    {
        public OneTimePasswordsBaseException(Exception innerException) : base("", innerException)
        { }
    }
}
