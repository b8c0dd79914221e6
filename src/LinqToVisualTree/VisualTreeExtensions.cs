using System.Collections.Generic;
using System.Windows;

namespace LinqToVisualTree
{
    /// <summary>
    /// LINQ queries over the visual tree, walked through VisualTreeAdapter.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// Every element below the item, depth first, each parent before its children.
        /// </summary>
        public static IEnumerable<DependencyObject> Descendants(this DependencyObject item)
        {
            foreach (var child in new VisualTreeAdapter(item).Children())
            {
                yield return child;
                foreach (var descendant in child.Descendants())
                {
                    yield return descendant;
                }
            }
        }
    }
}
