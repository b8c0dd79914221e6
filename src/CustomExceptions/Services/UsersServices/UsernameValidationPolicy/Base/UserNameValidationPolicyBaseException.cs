using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UsernameValidationPolicy.Base
{
    /// <summary>
    /// Base exception for all user name validation exceptions
    /// </summary>
    public class UserNameValidationPolicyBaseException : OnlineValidationException
    {
        /// <summary>
        /// Derives from OnlineValidationException, not from the services hierarchy.
        /// </summary>
        public UserNameValidationPolicyBaseException(System.Exception innerException) : base(innerException)
        {

        }
    }
}
