/*
 * Wraps one SqlParameter for a stored-procedure command, copying every property write into both
 * the protected base fields and the native parameter that SQLServerDBCommand adds to its
 * SqlCommand. Direction and field type are translated from the library's own enums to System.Data
 * values. Reading Value depends on direction: inputs return the cached value, outputs and
 * input-outputs return the native value that ADO.NET fills in after execution. The To methods
 * convert that value and rethrow any conversion failure as
 * DatabaseManagerCommandOutParameterValueConversion carrying the method name and the value.
 */
using System;

namespace DatabaseManager.SQLServer
{
    public class SQLServerDBCommandParameter : DBCommandParameter
    {
        /// <summary>
        /// Created in the constructor and never replaced, so NativeParameter always returns the
        /// same instance the command holds.
        /// </summary>
        private System.Data.SqlClient.SqlParameter _Parameter;

        public SQLServerDBCommandParameter()
        {
            _Parameter = new System.Data.SqlClient.SqlParameter();
        }

        public override string Name
        {
            get 
            { 
                return _Name; 
            }
            set
            {
                _Name = value;
                // No '@' is added, unlike the query parameter wrapper; the name goes to SqlClient
                // as given.
                _Parameter.ParameterName = value;
            }
        }

        public override object Value
        {
            get
            {
                // Example: an Output parameter added with no value reads null before execution and
                // the procedure's written value afterwards, because the native parameter is
                // updated while _Value is never set for it.
                switch(Direction)
                {
                    case Types.DBCommandParameterDirection.InputOutput:
                    case Types.DBCommandParameterDirection.Output:
                        return _Parameter.Value;

                    case Types.DBCommandParameterDirection.Input:
                    default:
                        return _Value;
                }
            }
            set
            {
                // Both copies are set so the input path and the native path agree; a write after
                // execution also replaces a returned output value.
                _Value = value;
                _Parameter.Value = value;                
            }
        }

        public override int Size
        {
            get
            {
                return _Size;
            }
            set
            {
                _Size = value;
                _Parameter.Size = value;
            }
        }

        public override Types.DBCommandParameterDirection Direction
        {
            get 
            { 
                return _Direction; 
            }
            set
            {
                _Direction = value;
                // Unrecognised enum values fall back to Input through GetParameterDirection.
                _Parameter.Direction = GetParameterDirection(value);
            }
        }

        public override Types.DBCommandParameterFieldType FieldType
        {
            get
            {
                return _FieldType;
            }
            set
            {
                _FieldType = value;
                // Setting DbType also sets the SqlDbType SqlClient sends; unmapped field types
                // fall back to String.
                _Parameter.DbType = GetFieldType(value);
            }
        }


        internal System.Data.SqlClient.SqlParameter NativeParameter
        {
            get
            {
                return _Parameter;
            }
        }

        public override bool ToBool()
        {
            try
            {
                // Convert.ToBoolean turns null into false and any non-zero number into true, e.g.
                // an output of 1 gives true; DBNull.Value throws and is rethrown wrapped.
                return Convert.ToBoolean(Value);
            }
            catch(Exception e)
            {
                throw new Exceptions.Commands.DatabaseManagerCommandOutParameterValueConversion("ToBool", Value, e);
            }
        }

        public override int ToInteger()
        {
            try
            {
                // Null converts to 0 and numeric strings are parsed, e.g. "42" gives 42;
                // DBNull.Value or a value outside the int range throws and is rethrown wrapped.
                return Convert.ToInt32(Value);
            }
            catch (Exception e)
            {
                throw new Exceptions.Commands.DatabaseManagerCommandOutParameterValueConversion("ToInteger", Value, e);
            }
        }

        public override byte[] ToByteArray()
        {
            try
            {
                // A plain cast: null passes through as null, while DBNull.Value or any value that
                // isn't a byte array throws InvalidCastException, rethrown wrapped.
                return (byte[])Value;
            }
            catch (Exception e)
            {
                throw new Exceptions.Commands.DatabaseManagerCommandOutParameterValueConversion("ToByteArray", Value, e);
            }
        }
        private System.Data.ParameterDirection GetParameterDirection(Types.DBCommandParameterDirection direction)
        {
            switch(direction)
            {
                case Types.DBCommandParameterDirection.InputOutput: return System.Data.ParameterDirection.InputOutput;
                case Types.DBCommandParameterDirection.Output: return System.Data.ParameterDirection.Output;
                case Types.DBCommandParameterDirection.Input: 
                default: return System.Data.ParameterDirection.Input;
            }
            
        }
        private System.Data.DbType GetFieldType(Types.DBCommandParameterFieldType fieldType)
        {
            switch (fieldType)
            {
                case Types.DBCommandParameterFieldType.Boolean: return System.Data.DbType.Boolean;
                case Types.DBCommandParameterFieldType.ByteArray: return System.Data.DbType.Binary;
                case Types.DBCommandParameterFieldType.String: return System.Data.DbType.String;
                case Types.DBCommandParameterFieldType.Byte: return System.Data.DbType.Byte;
                case Types.DBCommandParameterFieldType.Integer: return System.Data.DbType.Int32;
                case Types.DBCommandParameterFieldType.BigInteger: return System.Data.DbType.Int64;
                case Types.DBCommandParameterFieldType.Long: return System.Data.DbType.Int64;
                // SmallDateTime maps to DbType.DateTime and DateTime to DbType.DateTime2, while
                // BigInteger and Long both map to Int64.
                case Types.DBCommandParameterFieldType.SmallDateTime: return System.Data.DbType.DateTime;
                case Types.DBCommandParameterFieldType.DateTime: return System.Data.DbType.DateTime2;
                case Types.DBCommandParameterFieldType.GUID: return System.Data.DbType.Guid;

                default: return System.Data.DbType.String;
                                                                                                 
            }
        }

    }
}
