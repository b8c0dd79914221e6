/*
 * User-rights exception with no data of its own; the constructor only forwards the optional inner
 * exception to UserRightsException.
 */
using System;

using CustomExceptions.Entities.Users.UserRights.Base;

namespace CustomExceptions.Entities.Users.UserRights
{
    public class UserRightsItemModeNotFoundException : UserRightsException
    {
        #region Constructors

        public UserRightsItemModeNotFoundException(Exception innerException = null) : base(innerException)
        {
            
        }

        #endregion
    }
}
