// Stand-in for Telerik's WPF tree view (Telerik UI for WPF), which no registry serves: the WPF tree
// view with CollapseAll.
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadTreeView : TreeView
    {
        public void CollapseAll() => Collapse(this);

        private static void Collapse(ItemsControl parent)
        {
            foreach (var item in parent.Items)
            {
                if (parent.ItemContainerGenerator.ContainerFromItem(item) is TreeViewItem container)
                {
                    Collapse(container);
                    container.IsExpanded = false;
                }
            }
        }
    }
}
