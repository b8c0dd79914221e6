/*
 * User exception with no extra fields; it only passes the optional inner exception to
 * UserException.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class IssueKeyToUserException : UserException
    {
        #region Constructors

        public IssueKeyToUserException(Exception innerException = null) : base(innerException)
        {
            
        }

        #endregion
    }
}
