/*
 * Validation exception with no fields. Its single constructor forwards an optional inner
 * exception, null by default, to OnlineValidationException, so callers may throw it bare.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.SystemCYMENEXGenerator
{
    public class OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException : OnlineValidationException
    {
        public OnlineValidationSystemCYMENEXGeneratorCurrentCounterMustBeBiggerOrEqualToStartingCounterException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
