/*
 * Owns one SqlConnection built from a connection string and passes it to every query, scalar query
 * and stored-procedure command it creates, so those objects work only while this connection is
 * open. Open acts only from the Closed state and Close only from the Open state, and each
 * operation rethrows failures as a DatabaseManager-specific exception. It also answers catalog
 * questions, namely database existence and table names, and checks SQL logins on a separate,
 * short-lived connection. Dispose releases the inner connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DatabaseManager.Exceptions;
using DatabaseManager.Exceptions.Commands;
using DatabaseManager.Exceptions.Connections;
using DatabaseManager.Exceptions.Queries;
using DatabaseManager.Exceptions.QueryValues;
using ENUMS = System.Data;

namespace DatabaseManager.SQLServer
{
    public class SQLServerDBConnection : IDbConnection, IDisposable
    {
        private SqlConnection _Connection;

        public SQLServerDBConnection(string connectionString)
        {
            _Connection = new SqlConnection(connectionString);
        }

        public DatabaseManager.DBTypes.DBConnectionState State
        {
            get
            {
                return GetConnectionState();
            }
        }

        public void Open()
        {
            try
            {
                // Calling Open on an already open connection does nothing; a connection in any
                // other non-Closed state, such as Broken, is left as it is.
                if (_Connection.State == ENUMS::ConnectionState.Closed)
                {
                    _Connection.Open();
                }
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerOpenConnectionException(e);
            }
        }

        public void Close()
        {
            try
            {
                // Closing is likewise skipped in every state other than Open.
                if (_Connection.State == ENUMS::ConnectionState.Open)
                {
                    _Connection.Close();
                }
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerCloseConnectionException(e);
            }
        }

        public void Dispose()
        {
            _Connection.Dispose();
        }

        public bool ExistsDatabase(string databaseName)
        {
            try
            {
                // Runs on the shared connection, which must already be open; a null name is sent
                // as an empty string, and the result is true when at least one sysdatabases row
                // matches.
                return CreateQuery("SELECT * FROM master.dbo.sysdatabases WHERE name = @databaseName").AddParameter("databaseName", databaseName ?? "").Execute().HasRows();
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerExistsDatabaseException(databaseName, e);
            }
        }

        public List<string> GetTableNames()
        {
            try
            {
                List<string> result = new List<string>();
                foreach (DataRow row in _Connection.GetSchema("Tables").Rows)
                {
                    // Column 2 of the Tables schema collection is TABLE_NAME; the schema name is
                    // dropped, so a table name found in two schemas appears twice.
                    string value = (string)row[2];
                    result.Add(value);
                }

                return result;
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerRetrieveTableNamesException(e);
            }
        }

        public DBQueryValue CreateQueryValue(string queryValueText)
        {
            try
            {
                return new SQLServerDBQueryValue(_Connection, queryValueText);
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerCreateQueryValueException(e);
            }
        }

        public IDbQuery CreateQuery(string queryText)
        {
            try
            {
                return new SQLServerDBQuery(_Connection, queryText);
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerCreateQueryException(e);
            }
        }

        public DBCommand CreateCommand(string commandName)
        {
            try
            {
                return new SQLServerDBCommand(_Connection, commandName);
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerCreateCommandException(e);
            }
        }

        public bool ExistsUsername(string username, string servername, string password)
        {
            // The connection is built only from server, user and password, independent of
            // _Connection; null arguments become empty strings.
            SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
            connectionStringBuilder.DataSource = servername ?? "";
            connectionStringBuilder.UserID = username ?? "";
            connectionStringBuilder.Password = password ?? "";
            SqlConnection connection = new SqlConnection(connectionStringBuilder.ConnectionString);

            try
            {
                connection.Open();  // << This call reslut in an exception if connection not works
                // pwdcompare checks the password against the stored hash on the server, so the
                // count is 1 only for a login with this exact name and password.
                SQLServerDBQuery query = new SQLServerDBQuery(connection, "SELECT count(*) from sys.sql_logins where name = @username and pwdcompare(@password,password_hash) = 1;");
                query.AddParameter("username", username ?? "");
                query.AddParameter("password", password ?? "");
                DBRows result = query.Execute();

                bool returnedValue = false;
                // The first column holds the count; any value other than 1 gives false.
                if (result.GetInteger(0) == 1)
                {
                    returnedValue = true;
                }

                return returnedValue;
            }
            catch (System.Exception e)
            {
                // Every failure, including a login rejected at Open, is rethrown as
                // DatabaseManagerUsernameNotExistsException, so false means only that the query
                // ran and found no match.
                throw new DatabaseManagerUsernameNotExistsException(username, e);
            }
            finally
            {
                // The separate connection is closed on every path, including when Open failed.
                connection.Close();
            }
        }

        private DatabaseManager.DBTypes.DBConnectionState GetConnectionState()
        {
            switch (_Connection.State)
            {
                case ENUMS::ConnectionState.Closed: return DBTypes.DBConnectionState.Closed;
                case ENUMS::ConnectionState.Open: return DBTypes.DBConnectionState.Open;
                case ENUMS::ConnectionState.Connecting: return DBTypes.DBConnectionState.Connecting;
                case ENUMS::ConnectionState.Executing: return DBTypes.DBConnectionState.Executing;
                case ENUMS::ConnectionState.Fetching: return DBTypes.DBConnectionState.Fetching;

                // Broken and any other unlisted state map to Unknown.
                default: return DBTypes.DBConnectionState.Unknown;
            }
        }


        /// <summary>
        /// Returns a bare text command on the shared connection; the caller sets CommandText and
        /// parameters and owns its disposal.
        /// </summary>
        public SqlCommand CreateEmptyCommand()
        {
            return new SqlCommand()
            { 
                CommandType = ENUMS::CommandType.Text,
                Connection = _Connection
            };
        }

        public System.Data.IDbConnection InnerConnection { get { return _Connection; } }
    }
}
