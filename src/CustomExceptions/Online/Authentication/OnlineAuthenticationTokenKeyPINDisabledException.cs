/*
 * Adds nothing beyond passing the optional inner exception to OnlineAuthenticationException.
 */
using System;

using CustomExceptions.Online.Base;

namespace CustomExceptions.Online.Authentication {
    public class OnlineAuthenticationTokenKeyPINDisabledException : Base.OnlineAuthenticationException {
        
        public OnlineAuthenticationTokenKeyPINDisabledException(Exception innerException = null)
            : base(innerException) { }
    }
}
