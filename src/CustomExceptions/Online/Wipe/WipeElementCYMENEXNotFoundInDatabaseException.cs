using CustomExceptions.Online.Wipe.Base;
using System;

namespace CustomExceptions.Online.Wipe
{
    /// <summary>
    /// Raised when an element's CYMENEX is not found in the database during a wipe.
    /// </summary>
    public class WipeElementCYMENEXNotFoundInDatabaseException : WipeBaseException
    {
        public WipeElementCYMENEXNotFoundInDatabaseException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
