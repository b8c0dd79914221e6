using DatabaseManager.Exceptions.Base;
using System;

namespace DatabaseManager.Exceptions.QueryValues.Base
{
    /// <summary>
    /// Database manager exception class thrown for database manager value exceptions
    /// </summary>
    public class DatabaseManagerQueryValueException : DatabaseManagerException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerQueryValueException(Exception innerException) : base(innerException)
        {

        }
    }
}
