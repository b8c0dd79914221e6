using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.SystemCYMENEXGenerator
{
    /// <summary>
    /// Raised when an CYMENEX generator prefix holds characters that are not letters or digits.
    /// </summary>
    public class OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException : OnlineValidationException
    {
        public OnlineValidationSystemCYMENEXGeneratorPrefixCannotContainNonAlphanumericCharactersException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
