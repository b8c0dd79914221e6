/*
 * Runs parameterised text SQL on a supplied SqlConnection. Scalar parameters are wrapped in
 * SQLServerDBQueryParameter, whose name setter adds a leading '@', and added to the command;
 * AddArrayParameter instead rewrites the SQL so one placeholder becomes a list of numbered
 * parameters. Execute hands the data reader to SQLServerDBRows, while the ExecuteNonQuery
 * overloads return or check the affected-row count; failures surface as
 * DatabaseManagerExecuteQueryException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using DatabaseManager.Exceptions.Queries;

namespace DatabaseManager.SQLServer
{
    public class SQLServerDBQuery : IDbQuery
    {
        private SqlCommand _Query;
        public SQLServerDBQuery(SqlConnection connection, string queryText)
        {
            _Query = new SqlCommand(queryText, connection);
            _Query.CommandType = System.Data.CommandType.Text;
        }

        public IDbQuery AddParameter(string parameterName, object parameterValue)
        {
            DBQueryParameter parameter = new SQLServerDBQueryParameter();
            parameter.Name = parameterName;
            parameter.Value = parameterValue;

            _Query.Parameters.Add(((SQLServerDBQueryParameter) parameter).NativeParameter);
            return this;
        }

        public IDbQuery AddParameter(string parameterName, Types.DBQueryParameterFieldType parameterFieldType, int parameterSize, object parameterValue)
        {
            DBQueryParameter parameter = new SQLServerDBQueryParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Size = parameterSize;
            parameter.Value = parameterValue;

            _Query.Parameters.Add(((SQLServerDBQueryParameter) parameter).NativeParameter);
            return this;
        }

        public IDbQuery AddParameter(string parameterName, Types.DBQueryParameterFieldType parameterFieldType, object parameterValue)
        {
            DBQueryParameter parameter = new SQLServerDBQueryParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Value = parameterValue;

            _Query.Parameters.Add(((SQLServerDBQueryParameter) parameter).NativeParameter);
            return this;
        }

        public IDbQuery AddArrayParameter<T>(string parameterName, IEnumerable<T> values)
        {
            // A sequence that is not already a read-only collection is copied to a list; a null
            // sequence makes ToList throw ArgumentNullException before the SQL is touched.
            IReadOnlyCollection<T> safeValues = values as IReadOnlyCollection<T> ?? values.ToList();
            parameterName = parameterName.StartsWith("@") ? parameterName : "@" + parameterName;

            SqlParameter[] parameters = safeValues
                .Select((v, i) => new SqlParameter { ParameterName = $"{parameterName}_{i}", Value = v })
                .ToArray();

            string expandedList = "(" + String.Join(", ", parameters.Select(p => p.ParameterName)) + ")";
            // Example: name "ids" with values 3 and 5 gives @ids_0 and @ids_1, and "IN @ids"
            // becomes "IN (@ids_0, @ids_1)"; the lookahead leaves longer names such as @ids2
            // alone, the evaluator inserts the list literally so '$' is not read as a
            // substitution, and an empty sequence yields "()".
            _Query.CommandText = Regex.Replace(_Query.CommandText, Regex.Escape(parameterName) + @"(?![\w@$#])", m => expandedList);
            _Query.Parameters.AddRange(parameters);

            return this;
        }

        public DBRows Execute()
        {
            try
            {
                // The reader is passed on without reading any row; SqlClient lets the connection
                // run no other command until that reader is closed, unless multiple active result
                // sets are enabled.
                return new SQLServerDBRows(_Query.ExecuteReader());
            }
            catch(System.Exception e)
            {
                throw new DatabaseManagerExecuteQueryException(e);
            }
        }

        public int ExecuteNonQuery()
        {
            try
            {
                return _Query.ExecuteNonQuery();
            }

            catch (System.Exception e)
            {
                throw new DatabaseManagerExecuteQueryException(e);
            }
        }

        public void ExecuteNonQuery(int forcedRowsAffected)
        {
            try
            {
                int resultRowsAffected = _Query.ExecuteNonQuery();
                // Example: forcedRowsAffected 1 with an UPDATE that touches 0 rows throws; the
                // plain Exception is caught below, so callers see
                // DatabaseManagerExecuteQueryException for a count mismatch and for database
                // errors alike.
                if (resultRowsAffected != forcedRowsAffected)
                {
                    throw new Exception();
                }
            }

            catch (System.Exception e)
            {
                throw new DatabaseManagerExecuteQueryException(e);
            }
        }
    }
}
