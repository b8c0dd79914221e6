using CustomExceptions.Services.UpdateServices.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy.Base
{
    /// <summary>
    /// Base exception for all user password policy exceptions
    /// </summary>
    public class UserPasswordValidationPolicyBase : UpdateServicesBaseException
    {
        /// <summary>
        /// Derives from the update services base, so catching UpdateServicesBaseException also
        /// catches these.
        /// </summary>
        public UserPasswordValidationPolicyBase(System.Exception innerException) : base(innerException)
        {

        }
    }
}
