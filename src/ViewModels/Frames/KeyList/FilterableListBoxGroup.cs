/*
 * An immutable, non-selectable group header that shows a name with current and total counts.
 */
using Commands.Base;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyList
{
    public class FilterableListBoxGroup : NotifyPropertyChangedBase, IFilterableListBoxItem
    {
        public FilterableListBoxGroup(string name, int currentCount, int totalCount, IListBoxItemId intIdentity)
        {
            Name = name;
            CurrentCount = currentCount;
            TotalCount = totalCount;
            Identity = intIdentity;
        }

        public string Name { get; }

        public int CurrentCount { get; }

        public int TotalCount { get; }

        public string HighlightText { get; set; }

        public IListBoxItemId Identity { get; }

        /// <summary>
        /// For example, name "X" with 3 of 10 items gives "X (3/10)".
        /// </summary>
        public string Label => $"{this.Name} ({CurrentCount}/{TotalCount})";
    }
}
