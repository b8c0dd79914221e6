using System.Collections.Generic;
using System.Windows.Controls;

namespace Controls.Lockchart
{
    /// <summary>
    /// Removes the last control of a list from the list and from the grid.
    /// </summary>
    internal class ControlRemovalComponent
    {
        private readonly Grid _grid;

        public ControlRemovalComponent(Grid grid)
        {
            _grid = grid;
        }

        public void RemoveLastControl(IList<ContentControl> controls)
        {
            var last = controls.Count - 1;
            _grid.Children.Remove(controls[last]);
            controls.RemoveAt(last);
        }
    }
}
