using CustomExceptions.Services.UsersServices.UsernameValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UsernameValidationPolicy
{
    /// <summary>
    /// Exception thrown when the Username has invalid chars.
    /// </summary>
    public class UsernameValidationPolicyInvalidCharactersException : UserNameValidationPolicyBaseException
    {
        /// <summary>
        /// Default constructor for the username has invalid chars.
        /// </summary>
        public UsernameValidationPolicyInvalidCharactersException(System.Exception innerException = null) : base(innerException)
        {
        }
    }
}
