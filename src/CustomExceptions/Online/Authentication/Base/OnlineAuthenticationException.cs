/*
 * Base for online authentication exceptions, passing its inner exception to OnlineException.
 */
using System;

namespace CustomExceptions.Online.Authentication.Base {
    public class OnlineAuthenticationException : Online.Base.OnlineException {
        public OnlineAuthenticationException(Exception innerException)
            : base(innerException) { }
    }
}
