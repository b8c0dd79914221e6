/*
 * Decides whether one item, passed as object, matches a filter string.
 */
namespace Interfaces.Filtering
{
    public interface IEntityFilter
    {
        bool Matches(object item, string filterString);
    }
}
