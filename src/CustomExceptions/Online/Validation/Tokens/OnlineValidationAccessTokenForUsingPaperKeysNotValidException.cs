/*
 * Token validation exception with no data of its own. The constructor forwards an optional inner
 * exception to OnlineValidationException.
 */
using System;
using CustomExceptions.Online.Validation.Base;

namespace CustomExceptions.Online.Validation.Tokens
{
    public class OnlineValidationAccessTokenForUsingPaperKeysNotValidException : OnlineValidationException
    {
        public OnlineValidationAccessTokenForUsingPaperKeysNotValidException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
