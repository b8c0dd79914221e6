/*
 * User-rights exception with no data of its own; the optional inner exception goes straight to
 * UserRightsException.
 */
using System;

using CustomExceptions.Entities.Users.UserRights.Base;

namespace CustomExceptions.Entities.Users.UserRights
{
    public class UserRightsNotValidException : UserRightsException
    {
        #region Constructors

        public UserRightsNotValidException(Exception innerException = null) : base(innerException)
        {

        }

        #endregion
    }
}
