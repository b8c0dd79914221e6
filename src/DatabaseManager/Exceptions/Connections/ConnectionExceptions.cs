using System;

namespace DatabaseManager.Exceptions.Connections
{
    /// <summary>
    /// Exception thrown when a database connection could not be closed
    /// </summary>
    public class DatabaseManagerCloseConnectionException : Base.DatabaseManagerConnectionException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerCloseConnectionException(Exception innerException) : base(innerException)
        {

        }
    }


    /// <summary>
    /// Exception thrown when a database connection could not be opened
    /// </summary>
    public class DatabaseManagerOpenConnectionException : Base.DatabaseManagerConnectionException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerOpenConnectionException(Exception innerException) : base(innerException)
        {

        }
    }
}
