namespace DatabaseManager.Types
{
    /// <summary>
    /// Database command parameter data types
    /// </summary>
    public enum DBCommandParameterFieldType
    {
        /// <summary>
        /// String data type
        /// </summary>
        String,

        /// <summary>
        /// Boolean data type
        /// </summary>
        Boolean,

        /// <summary>
        /// Byte data type
        /// </summary>
        Byte,

        /// <summary>
        /// Integer data type
        /// </summary>

        Integer,

        /// <summary>
        /// Big integer data type
        /// </summary>
        BigInteger,

        /// <summary>
        /// Long data type
        /// </summary>

        Long,

        /// <summary>
        /// Array of bytes data type
        /// </summary>

        ByteArray,

        /// <summary>
        /// Date and time data type in SQL Server small date (small) format
        /// </summary>

        SmallDateTime,

        /// <summary>
        /// Date and time data type in SQL Server date (large) format
        /// </summary>

        DateTime,

        /// <summary>
        /// Data type for storing a GUID 
        /// </summary>
        GUID,

        /// <summary>
        /// Entity id, an integer
        /// </summary>
        ENTITY_ID = Integer
    }

    /// <summary>
    /// Database command parameter directions
    /// </summary>
    public enum DBCommandParameterDirection
    {
        /// <summary>
        /// Input parameter
        /// </summary>
        Input,

        /// <summary>
        /// Input/output parameter
        /// </summary>
        InputOutput,

        /// <summary>
        /// Output parameter
        /// </summary>
        Output
    }

    /// <summary>
    /// Database query parameter data types
    /// </summary>
    public enum DBQueryParameterFieldType
    {
        /// <summary>
        /// String data type
        /// </summary>
        String,

        /// <summary>
        /// Boolean data type
        /// </summary>
        Boolean,

        /// <summary>
        /// Byte data type
        /// </summary>
        Byte,

        /// <summary>
        /// Integer data type
        /// </summary>

        Integer,

        /// <summary>
        /// Big integer data type
        /// </summary>
        BigInteger,

        /// <summary>
        /// Array of bytes data type
        /// </summary>
        ByteArray,

        /// <summary>
        /// Date and time data type in SQL Server small date (Small) format
        /// </summary>

        SmallDateTime,

        /// <summary>
        /// Date and time data type in SQL Server date (Big) format
        /// </summary>
        DateTime
    }
}
