using System;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A list with its selectable data source, quick filter and sorting.
    /// </summary>
    public interface IListViewModel : IDisposable
    {
        ISelectableDataSource DataSource { get; }

        /// <summary>
        /// Drops the sorting and the filter.
        /// </summary>
        void Reset();

        void Refresh();
    }
}
