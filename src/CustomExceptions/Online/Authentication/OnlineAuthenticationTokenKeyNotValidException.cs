/*
 * Has no fields of its own; the optional inner exception is handed to
 * OnlineAuthenticationException.
 */
using System;

using CustomExceptions.Online.Base;

namespace CustomExceptions.Online.Authentication {
    public class OnlineAuthenticationTokenKeyNotValidException : Base.OnlineAuthenticationException {
        
        public OnlineAuthenticationTokenKeyNotValidException(Exception innerException = null)
            : base(innerException) { }
    }
}
