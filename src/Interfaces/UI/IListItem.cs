/*
 * Minimal list row: an untyped item, its system, an integer ID and a name.
 */
using Interfaces.Entities.Systems;

namespace Interfaces.UI
{
    public interface IListItem
    {
        object Item { get; }

        ISystem System { get; }

        int ID { get; }

        string Name { get; }
    }
}
