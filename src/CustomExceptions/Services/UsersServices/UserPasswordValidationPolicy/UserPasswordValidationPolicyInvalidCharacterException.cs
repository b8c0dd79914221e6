using CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy
{
    /// <summary>
    /// Exception thrown when the password contains an invalid character.
    /// </summary>
    public class UserPasswordValidationPolicyInvalidCharacterException : UserPasswordValidationPolicyBase
    {
        /// <summary>
        /// Default constructor for the exception.
        /// </summary>
        public UserPasswordValidationPolicyInvalidCharacterException(System.Exception innerException = null) : base(innerException)
        {
        }
    }
}
