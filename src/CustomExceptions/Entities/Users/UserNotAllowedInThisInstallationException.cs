/*
 * User exception holding no data of its own; its only constructor passes the optional inner
 * exception on to UserException.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class UserNotAllowedInThisInstallationException : UserException
    {
        #region Constructors

        public UserNotAllowedInThisInstallationException(Exception innerException = null) : base(innerException)
        {
            
        }

        #endregion
    }
}
