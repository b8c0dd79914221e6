/*
 * Validation exception carrying no data. Its constructor only passes an optional inner exception,
 * null by default, on to OnlineValidationException.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Systems
{
    public class OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException : OnlineValidationException
    {
        public OnlineValidationSystemsPrefixCannotContainNonAlphanumericCharactersException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
