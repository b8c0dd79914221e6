using CustomExceptions.Services.UsersServices.UsernameValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UsernameValidationPolicy
{
    /// <summary>
    /// Exception thrown when the username is too long.
    /// </summary>
    public class UsernameValidationPolicyTooLongException : UserNameValidationPolicyBaseException
    {
        /// <summary>
        /// Default constructor for the username too long.
        /// </summary>
        public UsernameValidationPolicyTooLongException(System.Exception innerException = null) : base(innerException)
        {
        }
    }
}
