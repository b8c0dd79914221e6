using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdaterCommon
{
    /// <summary>
    /// Provides functionality to execute queries and non-queries against
    /// a database.
    /// </summary>
    public static class DatabaseUtils
    {
        private const string KDBSchemaUpdatesTableName = "DBSchemaUpdates";

        /// <summary>
        /// Determines if a given connection is ready to execute a command.
        /// </summary>
        /// <param name="connection">The connection, used with no particular
        /// expectation about its provided data type.</param>
        /// <returns>True if connection is ready to execute a command,
        /// False otherwise.
        /// </returns>
        public static bool IsConnectionReadyForExecuteACommand(this object connection)
        {
            if (connection == null)
            {
                return false;
            }
            // Any non-SqlConnection object throws InvalidCastException here rather than returning
            // false; only null is screened above.
            if (GetConnectionState(connection) != ConnectionState.Open)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes a connection.
        /// </summary>
        /// <param name="connection">The connection to be closed.</param>
        public static void CloseConnection(object connection)
        {
            if (connection == null)
            {
                return;
            }
            // Closing is skipped when already Closed or Broken, and any exception from Close is
            // swallowed, so this never throws once the cast succeeds.
            if (((SqlConnection)connection).State != ConnectionState.Closed
                && ((SqlConnection)connection).State != ConnectionState.Broken)
            {
                try
                {
                    ((SqlConnection)connection).Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Gets the state of a given connection.
        /// </summary>
        /// <param name="connection">Connection.</param>
        /// <returns>The connection state, one of the
        /// System.Data.ConnectionState values.</returns>
        public static ConnectionState GetConnectionState(object connection)
        {
             // The cast requires a SqlConnection; null throws NullReferenceException and other
             // types throw InvalidCastException.
             return ((SqlConnection)connection).State;
        }

        /// <summary>
        /// Execute an arbitrary query.
        /// </summary>
        /// <param name="connection">Connection, used with no
        /// particular expectation about its provided data type.</param>
        /// <param name="commandString">String that contains an arbitrary query
        /// to be executed.
        /// It is the responsibility of the caller to make sure that the argument
        /// is not null.</param>
        /// <returns>True once the command has been executed; a failing
        /// execution faults the returned Task.
        /// </returns>
        public static async Task<bool> ExecuteNonQuery(
            this object connection, string commandString)
        {
            SqlCommand cmd = new SqlCommand(commandString, (SqlConnection)connection);
            cmd.CommandType = CommandType.Text;
            // Timeout is in seconds, so 600 allows ten minutes, which suits long schema changes;
            // the query helpers below keep the 30-second default.
            cmd.CommandTimeout = 600;
            // Exceptions are not caught here, so a failed command faults the task instead of
            // returning false; true is the only value ever returned.
            await cmd.ExecuteNonQueryAsync();
            return true;
        }

        /// <summary>
        /// Execute a query.
        /// </summary>
        /// <typeparam name="T">Type of the value returned by the query.</typeparam>
        /// <param name="connection">Connection, used with no
        /// particular expectation about its provided data type.</param>
        /// <param name="queryValueString">String that contains an arbitrary query
        /// to be executed.
        /// It is the responsibility of the caller to make sure that the argument
        /// is not null.</param>
        /// <returns>A Task that has a type which value is the result of the query
        /// execution, or the default value of the type if the execution failed.</returns>
        public static Task<T> ExecuteQueryValue<T>(object connection
            , string queryValueString)
        {
            // The work runs on a thread-pool thread and blocks it on the async call, so the
            // caller's thread is not held while SQL Server executes.
            return Task.Factory.StartNew<T>(() =>
            {
                try
                {
                    SqlCommand cmd = new SqlCommand(queryValueString, (SqlConnection)connection);
                    cmd.CommandType = CommandType.Text;
                    var retT = cmd.ExecuteScalarAsync();
                    retT.Wait();
                    // Wait wraps a database error in AggregateException, and the cast fails if the
                    // scalar is DBNull or of another type; every such case falls through to
                    // default(T), as does an empty result (null cast to a value type throws).
                    return (T)retT.Result;
                }
                catch
                {
                    return default(T);
                }
            });
        }

        /// <summary>
        /// Executes a query and returns the corresponding data.
        /// </summary>
        /// <param name="connection">Connection, used with no
        /// particular expectation about its provided data type.</param>
        /// <param name="queryString">String that contains an arbitrary query
        /// to be executed.
        /// It is the responsibility of the caller to make sure that the argument
        /// is not null.</param>
        /// <returns>A Task that has a type which value is a list of Dictionary.
        /// Each dictionary holds a row of the result for the executed query.
        /// The keys of a dictionary are the column names.
        /// The value is null if the execution failed.
        /// </returns>
        public static Task<List<Dictionary<string, object>>>
            ExecuteQuery(
            object connection
            , string queryString)
        {
            // Unlike ExecuteNonQuery, any failure yields a null list rather than a faulted task,
            // so callers must tell null (failure) from an empty list (no rows).
            return Task.Factory.StartNew<List<Dictionary<string, object>>>(() =>
            {
                try
                {
                    List<Dictionary<string, object>> ret = new List<Dictionary<string, object>>();

                    List<string> columnNames = new List<string>();

                    SqlCommand cmd = new SqlCommand(queryString, (SqlConnection)connection);
                    cmd.CommandType = CommandType.Text;
                    var retT = cmd.ExecuteReaderAsync();
                    retT.Wait();
                    SqlDataReader reader = retT.Result;
                    // Column names are read once, before any row, since they are the same for
                    // every row.
                    for (int jj = 0; jj < reader.FieldCount; jj++)
                    {
                        columnNames.Add(reader.GetName(jj));
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        Dictionary<string, object> row = new Dictionary<string, object>();
                        for (int kk=0; kk<reader.FieldCount;kk++)
                        {
                            // Dictionary.Add throws on a repeated column name (such as two unnamed
                            // columns), which makes the whole call return null.
                            row.Add(columnNames[kk], values[kk]);
                        }
                        ret.Add(row);
                    }
                    // The reader is closed before returning, since SqlClient allows only one open
                    // reader per connection unless MARS is enabled.
                    reader.Close();
                    return ret;
                }
                catch
                {
                    return null;
                }
            });
        }

        public static string GetDBSchemaUpdatesTableName()
        {
            return KDBSchemaUpdatesTableName;
        }

        public static string GetDBTableName(string tableName)
        {
            return tableName;
        }
    }
}
