using System.Collections.ObjectModel;

namespace UIModel.Lists
{
    /// <summary>
    /// Flat list of rows to choose from, with no grouping nodes; like the other list wrappers, the
    /// positions start at 1 and a row that is not there has position 0.
    /// </summary>
    public class SelectionListItems<TItem> : BaseListItems where TItem : class
    {
        public ObservableCollection<TItem> Data { get; } = new ObservableCollection<TItem>();

        public int FindItemPosition(TItem item)
        {
            return Data.IndexOf(item) + 1;
        }

        /// <summary>
        /// Returns the row at the position, or null outside the list.
        /// </summary>
        public TItem Get(int index)
        {
            return index < 1 || index > Data.Count ? null : Data[index - 1];
        }

        public void RemoveItem(int index)
        {
            Data.RemoveAt(index - 1);
        }

        public void RemoveItem(TItem item)
        {
            Data.Remove(item);
        }
    }
}
