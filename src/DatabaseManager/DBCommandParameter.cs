/*
 * Describes one command parameter by name, value, size, direction and field type; subclasses keep
 * the protected fields and map them onto a native parameter, and the To methods convert the value,
 * such as one written back to an output parameter.
 */
namespace DatabaseManager
{
    public abstract class DBCommandParameter
    {
        protected string                        _Name = "";
        protected object                        _Value;
        protected int                           _Size;
        protected Types.DBCommandParameterDirection     _Direction;
        protected Types.DBCommandParameterFieldType     _FieldType;
        
        public abstract string Name { set; get; }
        public abstract object Value { set; get; }
        public abstract int    Size { set; get; }

        public abstract Types.DBCommandParameterFieldType FieldType { set; get; }
        public abstract Types.DBCommandParameterDirection Direction { set; get; }

        public abstract bool ToBool();
        public abstract int ToInteger();

        public abstract byte[] ToByteArray();
    }
}
