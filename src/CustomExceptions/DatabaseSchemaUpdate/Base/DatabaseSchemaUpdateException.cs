using System;

namespace CustomExceptions.DatabaseSchemaUpdate.Base
{
    /// <summary>
    /// Common base for database schema update errors; Message stays empty, the cause is the
    /// InnerException.
    /// </summary>
    public class DatabaseSchemaUpdateException : Exception
    {
        public DatabaseSchemaUpdateException(Exception innerException) : base(string.Empty, innerException)
        {
        }
    }
}
