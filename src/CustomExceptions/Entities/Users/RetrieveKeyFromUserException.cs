/*
 * User exception with no extra fields; the optional inner exception is its only input and goes
 * straight to UserException.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class RetrieveKeyFromUserException : UserException
    {
        #region Constructors

        public RetrieveKeyFromUserException(Exception innerException = null) : base(innerException)
        {
            
        }

        #endregion
    }
}
