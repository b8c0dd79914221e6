using Interfaces.Collections;
using System.Collections.Generic;

namespace Interfaces.LoadOnDemanController
{
    /// <summary>
    /// Wrapper that describes the ILoadOnDemandController buffer manager
    /// </summary>
    public interface ILoadOnDemandControllerBufferItems<T>
    {
        /// <summary>
        /// List of buffered items
        /// </summary>
        IDispatchingObservableCollection<T> Items { get; }

        /// <summary>
        /// Clear the buffer
        /// </summary>
        void Clear();

        /// <summary>
        /// Add item into the buffer
        /// </summary>
        /// <param name="item"></param>
        void AddItem(T item);

        /// <summary>
        /// Return the number of buffered items
        /// </summary>
        int Count();

        /// <summary>
        /// Return the item with the position pos
        /// </summary>
        /// <param name="pos"></param>
        /// <returns>Corresponding item</returns>
        T GetItem(int pos);

        /// <summary>
        /// Remove an item from the buffer
        /// </summary>
        /// <param name="item">Item to remove</param>
        void RemoveItem(T item);
    }
}
