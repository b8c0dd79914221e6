/*
 * Declares the provider-neutral contract for a stored-procedure style command: the
 * parameter-adding methods return the command itself so calls can be chained, output parameters
 * are read back through GetParameter after execution, and results come as an affected-row count,
 * one typed value or a DBRows set.
 */
namespace DatabaseManager
{
    public abstract class DBCommand
    {
        public abstract DBCommand AddParameter(string parameterName, object parameterValue);
        public abstract DBCommand AddParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType, object parameterValue);
        public abstract DBCommand AddParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType, int parameterSize, object parameterValue);

        public abstract DBCommand AddOutputParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType);
        public abstract DBCommand AddOutputParameter(string parameterName, Types.DBCommandParameterFieldType parameterFieldType, int parameterSize);

        public abstract DBCommandParameter GetParameter(string parameterName);
        public abstract int                Execute();
        public abstract T                  ExecuteValue<T>();

        public abstract DBRows ExecuteQuery();
        /// <summary>
        /// In the SQL Server implementation the field indexer is prepared before any row is read,
        /// and a limit of zero means no limit.
        /// </summary>
        public abstract DBRows ExecuteQuery(Interfaces.IDatabaseFieldIndexer fieldIndexer, int maxRecordToFetch);
        public abstract DBRows ExecuteQuery(Interfaces.IDatabaseFieldIndexer fieldIndexer);
    }
}
