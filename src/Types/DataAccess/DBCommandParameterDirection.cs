/*
 * Direction of a database command parameter; Input is zero, so a default value reads as Input.
 */
namespace Types.DataAccess
{
    public enum DBCommandParameterDirection
    {
        Input = 0,
        InputOutput = 1,
        Output = 2,
        ReturnValue = 3
    }
}
