/*
 * User exception with no data of its own; its constructor only passes the optional inner exception
 * to UserException.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class GettingUserRightsFromFileException : UserException
    {
        #region Constructors

        public GettingUserRightsFromFileException(Exception innerException = null) : base(innerException)
        {
            
        }

        #endregion
    }
}
