/*
 * Has the same shape as IEntityCompositeList but is keyed by int IDs, with its items exposed
 * through a dispatching observable collection.
 */
namespace Interfaces.Collections
{
    public interface IEntityList<T>
    {
        void Add(T entity);
        void Remove(T entity);

        void Clear();

        bool ExistsID(int id);

        T TryToGetByID(int id);
        T GetByID(int id);

        T Get(int index);
        int Count();

        IDispatchingObservableCollection<T> DataSource { get; }
    }
}
