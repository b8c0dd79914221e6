/*
 * Lets LINQ-style tree queries walk the WPF visual tree from one DependencyObject, using
 * VisualTreeHelper to move both up and down the tree.
 */
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

namespace LinqToVisualTree
{
    public class VisualTreeAdapter : ILinqTree<DependencyObject>
    {
        private DependencyObject _item;

        public VisualTreeAdapter(DependencyObject item)
        {
            _item = item;
        }

        public IEnumerable<DependencyObject> Children()
        {
            // This is a lazy iterator: the count is read when enumeration begins, and children are
            // yielded in index order.
            int childrenCount = VisualTreeHelper.GetChildrenCount(_item);
            for (int i = 0; i < childrenCount; i++)
            {
                yield return VisualTreeHelper.GetChild(_item, i);
            }
        }

        public DependencyObject Parent
        {
            get
            {
                return VisualTreeHelper.GetParent(_item);
            }
        }
    }
}
