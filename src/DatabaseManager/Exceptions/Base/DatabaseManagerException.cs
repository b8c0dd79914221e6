using System;

namespace DatabaseManager.Exceptions.Base
{
    /// <summary>
    /// Database manager exception class which is thrown by all other database manager-derived exceptions
    /// </summary>
    public class DatabaseManagerException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseManagerException():base(null)
        {
        }

        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerException(Exception innerException):base(innerException.Message, innerException)
        {
        }
    }
}
