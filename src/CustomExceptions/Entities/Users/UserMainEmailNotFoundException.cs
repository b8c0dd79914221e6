/*
 * User exception with no fields of its own; the constructor only forwards the optional inner
 * exception to UserException.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class UserMainEmailNotFoundException : UserException
    {
        #region Constructors

        public UserMainEmailNotFoundException(Exception innerException = null) : base(innerException)
        {
            
        }

        #endregion
    }
}
