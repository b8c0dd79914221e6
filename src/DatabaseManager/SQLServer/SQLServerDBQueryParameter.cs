/*
 * Wraps one SqlParameter for text queries, copying each property write into the protected base
 * fields and into the native parameter that the query classes add to their SqlCommand. The name
 * setter makes the native name start with '@', and the field type is translated to a DbType.
 */
using System.Data.SqlClient;

namespace DatabaseManager.SQLServer
{
    public class SQLServerDBQueryParameter : DBQueryParameter
    {
        private SqlParameter _Parameter;
        public SQLServerDBQueryParameter()
        {
            _Parameter = new SqlParameter();
        }

        public override string Name
        {
            get { return _Name; }
            set
            {
                // _Name keeps the name as given, so Name reads back without the added '@'.
                // Example: "id" is stored as "id" but sent as "@id", "@id" stays unchanged, and an
                // empty name becomes "@"; a null name throws NullReferenceException at the Length
                // check.
                _Name = value;
                if (value.Length == 0 || value[0] != '@')
                {
                    value = "@" + value;
                }

                _Parameter.ParameterName = value;
            }
        }

        public override object Value
        {
            get
            {
                return _Value;
            }
            set
            {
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

        public override Types.DBQueryParameterFieldType FieldType
        {
            get
            {
                return _FieldType;
            }
            set
            {
                _FieldType = value;
                // Setting DbType also fixes the SqlDbType sent to SQL Server; when it is never
                // set, SqlClient infers the type from the value.
                _Parameter.DbType = GetFieldType(value);
            }
        }


        internal SqlParameter NativeParameter
        {
            get
            {
                return _Parameter;
            }
        }

        private System.Data.DbType GetFieldType(Types.DBQueryParameterFieldType fieldType)
        {
            switch (fieldType)
            {
                case Types.DBQueryParameterFieldType.Boolean: return System.Data.DbType.Boolean;
                case Types.DBQueryParameterFieldType.ByteArray: return System.Data.DbType.Binary;
                case Types.DBQueryParameterFieldType.String: return System.Data.DbType.String;
                case Types.DBQueryParameterFieldType.Byte: return System.Data.DbType.Byte;
                case Types.DBQueryParameterFieldType.Integer: return System.Data.DbType.Int32;
                case Types.DBQueryParameterFieldType.BigInteger: return System.Data.DbType.Int64;
                // SmallDateTime maps to DbType.DateTime and DateTime to DbType.DateTime2; unmapped
                // types fall back to String.
                case Types.DBQueryParameterFieldType.SmallDateTime: return System.Data.DbType.DateTime;
                case Types.DBQueryParameterFieldType.DateTime: return System.Data.DbType.DateTime2;

                default: return System.Data.DbType.String;
                                                                                                 
            }
            
        }
    }

}
