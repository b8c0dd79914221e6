/*
 * Runs SQL Server stored procedures through a SqlCommand bound to a caller-supplied connection.
 * Each AddParameter or AddOutputParameter call wraps a new SQLServerDBCommandParameter, adds its
 * native SqlParameter to the command, and records the native-to-wrapper pair so GetParameter can
 * later return the wrapper whose Value reflects output values. Every execution method rethrows
 * failures as DatabaseManagerExecuteCommandException. ExecuteQuery copies the whole result, or at
 * most a given number of rows, into SQLServerDBRows after optionally letting a field indexer map
 * column names.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DatabaseManager.Exceptions.Commands;
using DatabaseManager.Interfaces;
using ENUMS = System.Data;

namespace DatabaseManager.SQLServer
{
    public class SQLServerDBCommand : DBCommand
    {
        private SqlCommand _Command;
        private IDatabaseFieldIndexer _FieldIndexer;
        /// <summary>
        /// Keyed by the native SqlParameter instance, so a lookup by name on the SqlCommand can be
        /// mapped back to the wrapper that created it.
        /// </summary>
        private Dictionary<SqlParameter, DBCommandParameter> _Parameters = new Dictionary<SqlParameter, DBCommandParameter>();

        public SQLServerDBCommand(SqlConnection connection, string commandName)
        {
            _Command = new SqlCommand(commandName, connection);
            // The command text is treated as a procedure name, not as SQL; SqlClient requires the
            // connection to be opened by its owner before any Execute call.
            _Command.CommandType = ENUMS::CommandType.StoredProcedure;
            _Command.Connection = connection;
        }

        public override DBCommand AddParameter(string parameterName, object parameterValue)
        {
            DBCommandParameter parameter = new SQLServerDBCommandParameter();
            parameter.Name = parameterName;
            parameter.Value = parameterValue;
            // Field type and size are left at their defaults, so SqlClient infers the database
            // type from the value.
            parameter.Direction = Types.DBCommandParameterDirection.Input;

            _Command.Parameters.Add(((SQLServerDBCommandParameter) parameter).NativeParameter);
            _Parameters.Add(((SQLServerDBCommandParameter) parameter).NativeParameter, parameter);

            return this;
        }

        public override DBCommand AddParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType, int parameterSize, object parameterValue)
        {
            DBCommandParameter parameter = new SQLServerDBCommandParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Size = parameterSize;
            parameter.Value = parameterValue;
            parameter.Direction = Types.DBCommandParameterDirection.Input;

            _Command.Parameters.Add(((SQLServerDBCommandParameter) parameter).NativeParameter);
            _Parameters.Add(((SQLServerDBCommandParameter)parameter).NativeParameter, parameter);

            return this;
        }

        public override DBCommand AddParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType, object parameterValue)
        {
            DBCommandParameter parameter = new SQLServerDBCommandParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Value = parameterValue;
            parameter.Direction = Types.DBCommandParameterDirection.Input;

            _Command.Parameters.Add(((SQLServerDBCommandParameter) parameter).NativeParameter);
            _Parameters.Add(((SQLServerDBCommandParameter)parameter).NativeParameter, parameter);

            return this;
        }

        /// <summary>
        /// Output parameters are added with no value and, in this overload, no size; for strings or
        /// byte arrays use the overload with a size, since SqlClient rejects variable-length output
        /// parameters of size zero.
        /// </summary>
        public override DBCommand AddOutputParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType)
        {
            DBCommandParameter parameter = new SQLServerDBCommandParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Direction = Types.DBCommandParameterDirection.Output;

            _Command.Parameters.Add(((SQLServerDBCommandParameter) parameter).NativeParameter);
            _Parameters.Add(((SQLServerDBCommandParameter)parameter).NativeParameter, parameter);

            return this;
        }

        public override DBCommand AddOutputParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType, int parameterSize)
        {
            DBCommandParameter parameter = new SQLServerDBCommandParameter();
            parameter.Name = parameterName;
            parameter.FieldType = parameterFieldType;
            parameter.Size = parameterSize;
            parameter.Direction = Types.DBCommandParameterDirection.Output;

            _Command.Parameters.Add(((SQLServerDBCommandParameter) parameter).NativeParameter);
            _Parameters.Add(((SQLServerDBCommandParameter)parameter).NativeParameter, parameter);

            return this;
        }

        public override DBCommandParameter GetParameter(string parameterName)
        {
            // Lookup needs the exact name passed to AddParameter, because the wrapper sets
            // ParameterName without adding an '@'; an unknown name yields null rather than an
            // exception.
            SqlParameter nativeParameter = _Command.Parameters.Contains(parameterName) ? _Command.Parameters[parameterName] : null;
            if (nativeParameter == null)
            {
                return null;
            }

            DBCommandParameter returnedDBCommandParameter = null;
            if (!_Parameters.TryGetValue(nativeParameter, out returnedDBCommandParameter))
            {
                return null;
            }

            return returnedDBCommandParameter;
        }


        public override int Execute()
        {
            try
            {
                // Returns the affected-row count reported by SQL Server; a procedure that runs SET
                // NOCOUNT ON reports -1.
                return _Command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerExecuteCommandException(e);
            }
        }

        public override T ExecuteValue<T>()
        {
            try
            {
                // ExecuteScalar returns the first column of the first row and the cast is an
                // unboxing cast, so T must match the stored type exactly: an int column read as
                // long fails, and null or DBNull for a value-type T fails too; each is rethrown as
                // DatabaseManagerExecuteCommandException.
                return (T) _Command.ExecuteScalar();
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerExecuteCommandException(e);
            }
        }

        public override DBRows ExecuteQuery()
        {
            // Zero as the row limit means every row is read.
            return ExecuteQuery(null, 0);
        }

        public override DBRows ExecuteQuery(IDatabaseFieldIndexer fieldIndexer)
        {
            return ExecuteQuery(fieldIndexer, 0);
        }

        public override DBRows ExecuteQuery(IDatabaseFieldIndexer fieldIndexer, int maxRecordsToFetch)
        {
            try
            {
                // The reader is handed to SQLServerDBRows and then read up to the limit below,
                // each row being copied into an object array through AddRow.
                SqlDataReader reader = _Command.ExecuteReader();
                SQLServerDBRows dataRecords = new SQLServerDBRows(reader);

                if (fieldIndexer != null)
                {
                    // Runs before any row is copied, so the indexer sees only the column layout
                    // exposed by the fresh SQLServerDBRows.
                    SetupFieldIndexer(fieldIndexer, dataRecords);
                }

                FetchRecords(ref dataRecords, ref reader, maxRecordsToFetch);
                return dataRecords;
            }
            catch (System.Exception e)
            {
                throw new DatabaseManagerExecuteCommandException(e);
            }
        }

        private void SetupFieldIndexer(IDatabaseFieldIndexer fieldIndexer, IDatabaseFieldIndexRetriever fieldIndexRetriever)
        {
            // Generation is skipped for an indexer that is already initialized, so indexes are
            // built once per indexer instance and an indexer reused across calls must meet the
            // same column order each time.
            _FieldIndexer = fieldIndexer;

            if (_FieldIndexer == null)
                return;

            if (fieldIndexer.IsInitialized)
                return;

            fieldIndexer.GenerateFieldIndexes(fieldIndexRetriever);
        }

        private void FetchRecords(ref SQLServerDBRows dataRecords, ref SqlDataReader reader, int maxRecords)
        {
            int records = 0;
            // FieldCount is read once and every row array gets that length, so GetValues fills all
            // columns, SQL NULL arriving as DBNull.Value.
            int columns = reader.FieldCount;

            while (reader.Read())
            {
                object[] row = new object[columns];
                reader.GetValues(row);
                dataRecords.AddRow(row);
                records++;

                // A limit of zero or less disables the cap. Example: maxRecords 2 on a five-row
                // result adds rows one and two, records reaches 2 and the loop stops without
                // reading further.
                if (maxRecords > 0)
                {
                    if (records >= maxRecords)
                    {
                        break;
                    }
                }
            }
        }
    }


}
