/*
 * Data type of a field in a database operation; zero is Unknown.
 */
namespace Types.DataAcces
{
    public enum DBOperationFieldType
    {
        Unknown = 0,
        ByteArray = 1,
        Byte = 2,
        String = 3,
        Bool = 4,
        Numeric = 5,
        DateTime = 6
    }
}
