using System;
using System.Collections.Generic;
using OnlineSOs.Messages.Cylinders;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// The sorting bar of a list: at most one field sorts the list at a time.
    /// </summary>
    public interface ISortingItemCollection<TSortingField> : IReadOnlyCollection<ISortingItem>
        where TSortingField : struct
    {
        event EventHandler SortingChanged;

        /// <summary>
        /// The field and mode the list is sorted by, or null.
        /// </summary>
        Sorting<TSortingField>? Sorting { get; }

        void DisableSorting();
    }
}
