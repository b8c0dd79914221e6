using DatabaseManager.Exceptions.Base;
using System;

namespace DatabaseManager.Exceptions.Commands.Base
{
    /// <summary>
    /// Database manager exception class thrown for database manager input/output command exceptions
    /// </summary>
    public class DatabaseManagerCommandException : DatabaseManagerException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerCommandException(Exception innerException) : base(innerException)
        {

        }
    }
}
