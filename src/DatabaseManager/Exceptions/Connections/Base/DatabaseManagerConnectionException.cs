using DatabaseManager.Exceptions.Base;
using System;

namespace DatabaseManager.Exceptions.Connections.Base
{
    /// <summary>
    /// Database manager exception class thrown for database manager connection exceptions
    /// </summary>
    public class DatabaseManagerConnectionException : DatabaseManagerException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerConnectionException(Exception innerException) : base(innerException)
        {

        }
    }
}
