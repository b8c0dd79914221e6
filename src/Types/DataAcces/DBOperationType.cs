/*
 * Kind of database change, insert, update or delete, with Unknown at zero.
 */
namespace Types.DataAcces
{
    public enum DBOperationType
    {
        Unknown = 0,
        INSERT = 1,
        UPDATE = 2,
        DELETE = 3
    }
}
