/*
 * Describes one text-query parameter by name, value, size and field type; it has no direction, and
 * the SQL Server subclass leaves its native parameter at the default input direction.
 */
namespace DatabaseManager
{
    public abstract class DBQueryParameter
    {
        protected string                        _Name = "";
        protected object                        _Value;
        protected int                           _Size;
        protected Types.DBQueryParameterFieldType     _FieldType;
        
        public abstract string Name { set; get; }
        public abstract object Value { set; get; }
        public abstract int    Size { set; get; }

        public abstract Types.DBQueryParameterFieldType FieldType { set; get; }

    }
}
