/*
 * Shared base for user exceptions; it forwards the inner exception unchanged to EntityException so
 * callers can catch all of them at once.
 */
using System;

using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.Users.Base
{
    public class UserException : EntityException
    {
        #region Constructors

        public UserException(Exception innerException) : base(innerException)
        {
            
        }

        #endregion
    }
}
