/*
 * Carries a caught exception as InnerException, with an empty message.
 */
using System;

namespace CustomExceptions.General.Others.Base
{
    public class OthersBaseException : Exception
    {
        public OthersBaseException(Exception innerException) : base("", innerException)
        { }
    }
}
