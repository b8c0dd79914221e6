using CustomExceptions.Services.UsersServices.UsernameValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UsernameValidationPolicy
{
    /// <summary>
    /// Exception thrown when the Username is too short.
    /// </summary>
    public class UsernameValidationPolicyTooShortException : UserNameValidationPolicyBaseException
    {
        /// <summary>
        /// Default constructor for the username too short.
        /// </summary>
        public UsernameValidationPolicyTooShortException(System.Exception innerException = null) : base(innerException)
        {
        }
    }
}
