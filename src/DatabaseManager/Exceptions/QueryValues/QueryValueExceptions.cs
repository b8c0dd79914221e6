using DatabaseManager.Exceptions.Queries;
using DatabaseManager.Exceptions.Queries.Base;
using DatabaseManager.Exceptions.QueryValues.Base;
using System;

namespace DatabaseManager.Exceptions.QueryValues
{
    /// <summary>
    /// Exception thrown when a database query value could not be created
    /// </summary>
    public class DatabaseManagerCreateQueryValueException : DatabaseManagerQueryValueException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerCreateQueryValueException(Exception innerException) : base(innerException)
        {

        }
    }

    /// <summary>
    /// Exception thrown when a database query value object could not be executed for some reason
    /// </summary>
    public class DatabaseManagerExecuteQueryValueException : DatabaseManagerQueryValueException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerExecuteQueryValueException(Exception innerException) : base(innerException)
        {

        }
    }
}
