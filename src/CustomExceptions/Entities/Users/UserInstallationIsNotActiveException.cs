/*
 * User exception that holds no data of its own; the constructor just hands the optional inner
 * exception to UserException.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class UserInstallationIsNotActiveException : UserException
    {
        #region Constructors

        public UserInstallationIsNotActiveException(Exception innerException = null) : base(innerException)
        {
            
        }

        #endregion
    }
}
