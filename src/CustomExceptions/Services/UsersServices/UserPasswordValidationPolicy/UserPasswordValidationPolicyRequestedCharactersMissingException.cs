using CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy
{
    /// <summary>
    /// Exception thrown when the password does not have any of the required characters.
    /// </summary>
    public class UserPasswordValidationPolicyRequestedCharactersMissingException : UserPasswordValidationPolicyBase
    {
        /// <summary>
        /// Default constructor for the exception.
        /// </summary>
        public UserPasswordValidationPolicyRequestedCharactersMissingException(System.Exception innerException = null) : base(innerException)
        {
        }
    }
}
