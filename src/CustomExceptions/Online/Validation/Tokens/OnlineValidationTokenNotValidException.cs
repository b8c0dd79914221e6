/*
 * Token validation exception holding nothing beyond what OnlineValidationException keeps. The
 * inner exception is optional.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Tokens
{
    public class OnlineValidationTokenNotValidException : OnlineValidationException
    {
        public OnlineValidationTokenNotValidException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
