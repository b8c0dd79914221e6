/*
 * Carries no data and passes the optional inner exception on to OnlineAuthenticationException.
 */
using System;

using CustomExceptions.Online.Base;

namespace CustomExceptions.Online.Authentication {
    public class OnlineAuthenticationTokenKeyPUKDisabledException : Base.OnlineAuthenticationException {
        
        public OnlineAuthenticationTokenKeyPUKDisabledException(Exception innerException = null)
            : base(innerException) { }
    }
}
