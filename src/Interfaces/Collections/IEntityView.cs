/*
 * Filtered view over entities. SetFilter takes a two-object predicate together with a separate
 * filterArgs object.
 */
using System;

namespace Interfaces.Collections
{
    public interface IEntityView<T>
    {
        object Source { get; }

        int Count();

        T GetByID(int id);
        T Get(int index);

        void SetFilter(Func<object, object, bool> filterLogic, object filterArgs);
    }
}
