/*
 * Validation exception with no data. Throwing it bare is allowed because the inner exception
 * parameter defaults to null.
 */
using System;
using CustomExceptions.Online.Validation.Base;

namespace CustomExceptions.Online.Validation.Tokens
{
    public class OnlineValidationTokenMustBeTheMasterAAKeyException : OnlineValidationException
    {
        public OnlineValidationTokenMustBeTheMasterAAKeyException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
