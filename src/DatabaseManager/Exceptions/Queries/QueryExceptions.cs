using DatabaseManager.Exceptions.Queries.Base;
using System;

namespace DatabaseManager.Exceptions.Queries
{
    /// <summary>
    /// Exception thrown when a database query could not be created
    /// </summary>
    public class DatabaseManagerCreateQueryException : DatabaseManagerQueryException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerCreateQueryException(Exception innerException) : base(innerException)
        {

        }
    }

    /// <summary>
    /// Exception thrown when a database query object could not be executed for some reason
    /// </summary>
    public class DatabaseManagerExecuteQueryException : DatabaseManagerQueryException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerExecuteQueryException(Exception innerException) : base(innerException)
        {

        }
    }
}
