// Stand-in for the row, event and enum types of Telerik's WPF grid view (Telerik UI for WPF), which
// no registry serves.
using System.ComponentModel;
using System.Windows.Controls;

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewDataControl : ItemsControl
    {
    }

    /// <summary>
    /// A row: the item it shows and the grid that holds it.
    /// </summary>
    public class GridViewRow : Control
    {
        public object Item { get; set; }

        public GridViewDataControl GridViewDataControl { get; set; }
    }

    public class GridViewAddingNewEventArgs : CancelEventArgs
    {
    }

    public enum GridViewNewRowPosition
    {
        Top,
        Bottom
    }
}
