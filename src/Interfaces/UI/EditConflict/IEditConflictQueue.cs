namespace Interfaces.UI.EditConflict
{
    /// <summary>
    ///     Defines the interface for the <see cref="IEditConflictQueue" /> class.
    /// </summary>
    public interface IEditConflictQueue
    {
        /// <summary>
        /// Number of conflicts waiting to be shown; Dequeue is only meaningful while it is above
        /// zero.
        /// </summary>
        int Count { get; }

        /// <summary>
        ///     Clears the queue.
        /// </summary>
        void Clear();

        /// <summary>
        ///     Inserts a item within the queue
        /// </summary>
        /// <param name="item">Item to enqueue.</param>
        void Enqueue(IEditConflictItem item);

        /// <summary>
        ///     Retrieves and removes the first item of the <see cref="IEditConflictQueue" />.
        /// </summary>
        /// <returns>The item.</returns>
        IEditConflictItem Dequeue();
    }
}
