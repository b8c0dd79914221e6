/*
 * Data-free; its constructor defaults the inner exception to null and forwards it to
 * OnlineAuthenticationException.
 */
using System;

using CustomExceptions.Online.Base;

namespace CustomExceptions.Online.Authentication {
    public class OnlineAuthenticationTokenKeyPINNotValidException : Base.OnlineAuthenticationException {
        
        public OnlineAuthenticationTokenKeyPINNotValidException(Exception innerException = null)
            : base(innerException) { }
    }
}
