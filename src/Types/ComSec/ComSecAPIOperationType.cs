/*
 * Picks the ComAPI or SecAPI operation kind, with None at zero.
 */
namespace Types.ComSec
{
    public enum ComSecAPIOperationType
    {
        None = 0,
        ComAPI = 1,
        SecAPI = 2
    }
}
