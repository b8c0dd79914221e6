using CustomExceptions.Services.UsersServices.UsernameValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UsernameValidationPolicy
{
    /// <summary>
    /// Exception thrown when the username starts with a blank space.
    /// </summary>
    public class UsernameValidationPolicyStartWithWhiteSpacesException : UserNameValidationPolicyBaseException
    {
        /// <summary>
        /// Default constructor for the username start with a white space.
        /// </summary>
        public UsernameValidationPolicyStartWithWhiteSpacesException(System.Exception innerException = null) : base(innerException)
        {
        }
    }
}
