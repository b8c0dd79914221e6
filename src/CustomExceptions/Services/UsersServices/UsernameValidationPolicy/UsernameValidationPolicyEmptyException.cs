using CustomExceptions.Services.UsersServices.UsernameValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UsernameValidationPolicy
{
    /// <summary>
    /// Exception thrown when the username is empty.
    /// </summary>
    public class UsernameValidationPolicyEmptyException : UserNameValidationPolicyBaseException
    {
        /// <summary>
        /// Default constructor for the username empty.
        /// </summary>
        public UsernameValidationPolicyEmptyException(System.Exception innerException = null) : base(innerException)
        {
        }
    }
}
