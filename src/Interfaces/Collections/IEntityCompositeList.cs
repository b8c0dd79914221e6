/*
 * Entity list keyed by string IDs, offering GetByID and TryToGetByID side by side and exposing its
 * items through a dispatching observable collection.
 */
namespace Interfaces.Collections
{
    public interface IEntityCompositeList<T>
    {
        void Add(T entity);
        void Remove(T entity);

        void Clear();

        bool ExistsID(string id);

        T GetByID(string id);
        T TryToGetByID(string id);

        T Get(int index);
        int Count();

        IDispatchingObservableCollection<T> DataSource { get; }
    }
}
