using DatabaseManager.DBTypes;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DatabaseManager
{

    /// <summary>
    /// A connection to SQL Server that creates queries, query values and commands. Dispose is
    /// inherited from IDisposable.
    /// </summary>
    public interface IDbConnection : IDisposable
    {
        /// <summary>
        /// Opens the current connection
        /// </summary>
        void Open();

        /// <summary>
        /// Closes the current connection
        /// </summary>
        void Close();

        /// <summary>
        /// Determines whether a database exists
        /// </summary>
        /// <param name="databaseName">Name of the database</param>
        /// <returns>True if the database exists. False otherwise</returns>
        bool ExistsDatabase(string databaseName);

        /// <summary>
        /// Returns the table names of the connected database. Failures are meant to be reported as
        /// DatabaseManagerRetrieveTableNamesException.
        /// </summary>
        List<string> GetTableNames();

        /// <summary>
        /// The current state of the connection to SQL server
        /// </summary>
        DBConnectionState State { get; }

        /// <summary>
        /// Creates an SQL query which can be executed via the Execute method
        /// </summary>
        /// <param name="queryValueText">SQL select statement</param>
        /// <returns>A database query value object on success. Throws an exception on failure</returns>
        DBQueryValue CreateQueryValue(string queryValueText);

        /// <summary>
        /// Creates an SQL query which can be executed via the Execute method
        /// </summary>
        /// <param name="queryText">SQL select statement</param>
        /// <returns>A database query object on success. Throws an exception on failure</returns>
        IDbQuery CreateQuery(string queryText);

        /// <summary>
        /// Creates an input/output command object
        /// </summary>
        /// <param name="commandName">Name of the command, typically just the name of the stored procedure</param>
        /// <returns>An input/output command object. Throws an exception on failure</returns>
        DBCommand CreateCommand(string commandName);

        /// <summary>
        /// Determines whether a username exists under the specified database
        /// </summary>
        /// <param name="username">User being searched for</param>
        /// <param name="servername">Server name property</param>
        /// <param name="password">Password for the username under the database</param>
        /// <returns>True if the username exists. Throws an exception on error</returns>
        bool ExistsUsername(string username, string servername, string password);

        /// <summary>
        /// Creates an empty sql command object
        /// </summary>
        /// <returns>An SQL command object</returns>
        SqlCommand CreateEmptyCommand();

        /// <summary>
        /// The underlying Db connection
        /// </summary>
        System.Data.IDbConnection InnerConnection { get; }
    }
}
