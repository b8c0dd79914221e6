/*
 * Declares a text query that yields one value: AddParameter calls return the same object so they
 * can be chained, and Execute returns the scalar result either untyped or cast to T.
 */
namespace DatabaseManager
{
    public abstract class DBQueryValue
    {
        public abstract DBQueryValue AddParameter(string parameterName, object parameterValue);
        public abstract DBQueryValue AddParameter(string parameterName, Types.DBQueryParameterFieldType parameterFieldType, object parameterValue);
        public abstract DBQueryValue AddParameter(string parameterName, Types.DBQueryParameterFieldType parameterFieldType, int parameterSize, object parameterValue);
        public abstract object Execute();      
        public abstract T Execute<T>();
    }
}
