using DatabaseManager.Exceptions.Base;
using System;

namespace DatabaseManager.Exceptions.Queries.Base
{
    /// <summary>
    /// Database manager exception class thrown for database manager query exceptions
    /// </summary>
    public class DatabaseManagerQueryException : DatabaseManagerException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerQueryException(Exception innerException) : base(innerException)
        {

        }
    }
}
