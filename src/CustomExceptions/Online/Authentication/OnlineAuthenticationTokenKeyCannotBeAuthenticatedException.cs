/*
 * Holds no data and forwards the optional inner exception to OnlineAuthenticationException, so
 * callers can leave it out.
 */
using System;

using CustomExceptions.Online.Base;

namespace CustomExceptions.Online.Authentication {
    public class OnlineAuthenticationTokenKeyCannotBeAuthenticatedException : Base.OnlineAuthenticationException {
        
        public OnlineAuthenticationTokenKeyCannotBeAuthenticatedException(Exception innerException = null)
            : base(innerException) { }
    }
}
