/*
 * A mutable pair of integer bounds, From and To.
 */
namespace Interfaces.Utils
{
    public interface IIntegerRange
    {
        int From { get; set; }

        int To { get; set; }
    }
}
