/*
 * Runs a text query that returns one value on a supplied SqlConnection. Parameters are added as
 * SQLServerDBQueryParameter wrappers, so their names gain a leading '@', and each AddParameter
 * returns the same object for chaining. Both Execute forms call ExecuteScalar and rethrow failures
 * as DatabaseManagerExecuteQueryValueException.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DatabaseManager.Exceptions.QueryValues;
using ENUMS = System.Data;

namespace DatabaseManager.SQLServer
{
    public class SQLServerDBQueryValue : DBQueryValue
    {
        private SqlCommand _Query;
        /// <summary>
        /// Filled with the native-to-wrapper pair by the two typed AddParameter overloads.
        /// </summary>
        private Dictionary<SqlParameter, DBQueryParameter> _Parameters = new Dictionary<SqlParameter, DBQueryParameter>();

        public SQLServerDBQueryValue(SqlConnection connection, string commandText)
        {
            _Query = new SqlCommand(commandText, connection);
            _Query.CommandType = ENUMS::CommandType.Text;
        }

        public override DBQueryValue AddParameter(string parameterName, object parameterValue)
        {
            DBQueryParameter parameter = new SQLServerDBQueryParameter();
            parameter.Name = parameterName;
            parameter.Value = parameterValue;

            _Query.Parameters.Add(((SQLServerDBQueryParameter)parameter).NativeParameter);
            return this;
        }

        public override DBQueryValue AddParameter(string parameterName, Types.DBQueryParameterFieldType parameterFieldType, int parameterSize, object parameterValue)
        {
            DBQueryParameter parameter = new SQLServerDBQueryParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Size = parameterSize;
            parameter.Value = parameterValue;

            _Query.Parameters.Add(((SQLServerDBQueryParameter)parameter).NativeParameter);
            _Parameters.Add(((SQLServerDBQueryParameter)parameter).NativeParameter, parameter);

            return this;
        }

        public override DBQueryValue AddParameter(string parameterName, Types.DBQueryParameterFieldType parameterFieldType, object parameterValue)
        {
            DBQueryParameter parameter = new SQLServerDBQueryParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Value = parameterValue;

            _Query.Parameters.Add(((SQLServerDBQueryParameter)parameter).NativeParameter);
            _Parameters.Add(((SQLServerDBQueryParameter)parameter).NativeParameter, parameter);

            return this;
        }

        public override object Execute()
        {
            try
            {
                // Returns the first column of the first row: null when the query yields no rows,
                // DBNull.Value when that cell is SQL NULL; any further rows and columns are
                // ignored.
                return _Query.ExecuteScalar();

            }
            catch (System.Exception e)
            {

                throw new DatabaseManagerExecuteQueryValueException(e);
            }
        }

        public override T Execute<T>()
        {
            try
            {
                // Unboxing cast, so T must match the returned type exactly. Example: SELECT
                // COUNT(*) yields an int, so Execute<int> works but Execute<long> throws
                // InvalidCastException; a null or DBNull result also fails for value types, and
                // each failure is rethrown wrapped.
                return (T) _Query.ExecuteScalar();
                
            }
            catch(System.Exception e)
            {

                throw new DatabaseManagerExecuteQueryValueException(e);
            }
        }
    }
}
