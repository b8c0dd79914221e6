/*
 * Validation exception without data of its own. It only forwards an optional inner exception to
 * the base.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Systems
{
    public class OnlineValidationSystemsIDCardNotValidException : OnlineValidationException
    {
        public OnlineValidationSystemsIDCardNotValidException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
