/*
 * Base for online validation exceptions. It is built from either a message or an inner exception,
 * and passes that argument unchanged to OnlineException.
 */
using CustomExceptions.Online.Base;
using System;

namespace CustomExceptions.Online.Validation.Base
{
    public class OnlineValidationException : OnlineException
    {
        #region Constructors
        public OnlineValidationException(string message) : base(message)
        {

        }

        public OnlineValidationException(Exception innerException) : base(innerException)
        {
        }
        #endregion
    }
}
