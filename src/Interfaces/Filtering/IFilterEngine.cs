/*
 * Filters an indexed source of systems by a string into an entity list.
 */
namespace Interfaces.Filtering
{
    using Collections;

    using Entities.Systems;

    public interface IFilterEngine
    {
        IEntityList<ISystem> Filter(IFilterIterable<ISystem> data, string filterString);
    }
}
