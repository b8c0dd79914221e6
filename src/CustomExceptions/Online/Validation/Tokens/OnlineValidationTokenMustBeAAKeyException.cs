/*
 * Token validation exception without fields. It only passes an optional inner exception, null by
 * default, to the base.
 */
using System;
using CustomExceptions.Online.Validation.Base;

namespace CustomExceptions.Online.Validation.Tokens
{
    public class OnlineValidationTokenMustBeAAKeyException : OnlineValidationException
    {
        public OnlineValidationTokenMustBeAAKeyException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
