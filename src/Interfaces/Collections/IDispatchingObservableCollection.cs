/*
 * An observable list that joins change notification to IList<T> and IReadOnlyList<T>. It adds
 * range insertion, ordering into a plain List, a cursor kept on the collection itself, and pausing
 * and resuming of notifications.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Interfaces.Collections
{
    public interface IDispatchingObservableCollection<T> : INotifyCollectionChanged, IList<T>, IReadOnlyList<T>
    {
        void AddRange(IEnumerable<T> items);

        T Get(T item);

        /// <summary>
        /// Count and the indexer are redeclared with new because both base lists define them.
        /// Without this, code using this interface type would hit an ambiguous member reference.
        /// </summary>
        new int Count { get; }

        new T this[int index] { get; set; }

        List<T> OrderBy<Key>(System.Func<T, Key> keySelector);

        T Current { get; }
        bool MoveNext();
        void Reset();

        void PauseNotifications();
        void ResumeNotifications();
    }
}
