/*
 * Holds another exception as its inner exception, with an empty message.
 */
using System;

namespace CustomExceptions.Languages.Base
{
    public class LanguageException : Exception
    {
        public LanguageException(Exception innerException) : base("", innerException)
        { }
    }
}
