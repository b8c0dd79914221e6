using System;
using System.Linq;
using OnlineSOs.Enumerations;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// The sorting bars of the group, element and system lists: one item a sortable field.
    /// </summary>
    public static class SortingItemCollectionFactory
    {
        public static ISortingItemCollection<GroupSortingField> GroupsSortingItems() => For<GroupSortingField>();

        public static ISortingItemCollection<ElementSortingField> ElementSortingItems() => For<ElementSortingField>();

        public static ISortingItemCollection<SystemSortingField> SystemSortingItems() => For<SystemSortingField>();

        private static ISortingItemCollection<T> For<T>() where T : struct
            => new SortingItemCollection<T>(Enum.GetValues(typeof(T)).Cast<T>());
    }
}
