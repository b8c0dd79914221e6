/*
 * Minimal indexed source for filtering, offering a count and get-by-index access.
 */
namespace Interfaces.Filtering
{
    public interface IFilterIterable<T>
    {
        int Count();

        T Get(int index);
    }
}
