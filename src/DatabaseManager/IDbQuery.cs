using DatabaseManager.Types;
using System.Collections.Generic;

namespace DatabaseManager
{
    /// <summary>
    /// Builds a parameterized query. The AddParameter methods return the query so calls can be
    /// chained.
    /// </summary>
    public interface IDbQuery
    {
        /// <summary>
        /// Adds a query parameter to the query with a value. The field type is inherited
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        /// <param name="parameterValue">Value of the parameter</param>
        /// <returns>A database query object</returns>
        IDbQuery AddParameter(string parameterName, object parameterValue);

        /// <summary>
        /// Adds a query parameter to the query
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        /// <param name="parameterFieldType">Type of value for the parameter</param>
        /// <param name="parameterValue">Value of the parameter</param>
        /// <returns>A database query object</returns>
        IDbQuery AddParameter(string parameterName, DBQueryParameterFieldType parameterFieldType, object parameterValue);
       
        /// <summary>
        /// Adds a query parameter to the query with a specific size
        /// </summary>
        /// <param name="parameterName">Name of the parameter</param>
        /// <param name="parameterFieldType">Type of value for the parameter</param>
        /// <param name="parameterSize">Size of the parameter for numeric or byte[] data</param>
        /// <param name="parameterValue">Value of the parameter</param>
        /// <returns>A database query object</returns>
        IDbQuery AddParameter(string parameterName, DBQueryParameterFieldType parameterFieldType, int parameterSize, object parameterValue);

        /// <summary>
        /// Adds an array parameter of T to the SQL Server query
        /// </summary>
        /// <typeparam name="T">Type of the values to add</typeparam>
        /// <param name="parameterName">Name of the parameter</param>
        /// <param name="values">Values to add</param>
        /// <returns>A database query object</returns>
        IDbQuery AddArrayParameter<T>(string parameterName, IEnumerable<T> values);

        /// <summary>
        /// Executes a query with no parameters
        /// </summary>
        /// <returns>A database rows object containing one or more rows</returns>
        DBRows Execute();

        /// <summary>
        /// Executes a query with no parameters and returns the number of rows affected
        /// </summary>
        /// <returns>Number of rows affected by the query</returns>
        int ExecuteNonQuery();

        /// <summary>
        /// Executes a query with no parameters with the exception of rows affected isn't calculated because we are instead using the passed (forced)
        /// amount
        /// </summary>
        void ExecuteNonQuery(int forcedRowsAffected);
    }
}
