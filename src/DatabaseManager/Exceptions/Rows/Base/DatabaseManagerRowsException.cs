using DatabaseManager.Exceptions.Base;
using DatabaseManager.Exceptions.Rows;
using System;

namespace DatabaseManager.Exceptions.Rows.Base
{
    /// <summary>
    /// Database manager exception class thrown for database manager rows exceptions
    /// </summary>
    public class DatabaseManagerRowsException : DatabaseManagerException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerRowsException(Exception innerException) : base(innerException)
        {

        }
    }
}
