using CustomExceptions.Services.UpdateServices.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UserRights.Base
{
    /// <summary>
    /// Base exception for all user rights exceptions
    /// </summary>
    public class UserRightsValidationPolicyBase : UpdateServicesBaseException
    {
        /// <summary>
        /// Derives from the update services base, so catching UpdateServicesBaseException also
        /// catches these.
        /// </summary>
        public UserRightsValidationPolicyBase(System.Exception innerException) : base(innerException)
        {

        }
    }
}
