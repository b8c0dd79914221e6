/*
 * Holds the matrix cells in a jagged list and places each cell in the WPF Grid at column x+1 and
 * row y+1, where x is the outer index and y the inner index. SetSize first trims or adds outer
 * lists, then AdjustControls brings every list to the requested length. Each new cell gets the
 * stored template selector, an alternating background and a click handler that reports (x, y) to
 * the supplied delegate.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Controls.Lockchart
{
    internal class MatrixControlContainer
    {
        public delegate void ClickAction(int x, int y);

        private readonly ControlRemovalComponent _removalComponent;
        private readonly Grid _grid;
        private readonly IList<IList<ContentControl>> _controls = new List<IList<ContentControl>>();
        private readonly ClickAction _onClick;
        private readonly Binding _alternateBackground;
        /// <summary>
        /// Stored so that cells created by later SetSize calls get the selector last passed to
        /// SetTemplateSelector. It is null until that method is first called.
        /// </summary>
        private DataTemplateSelector _currentSelector;

        public MatrixControlContainer(Grid grid, ClickAction onClick, Binding alternateBackground)
        {
            _grid = grid;
            _onClick = onClick;
            _alternateBackground = alternateBackground;
            _removalComponent = new ControlRemovalComponent(grid);
        }

        public void SetTemplateSelector(DataTemplateSelector selector)
        {
            _currentSelector = selector;
            foreach (var row in _controls)
            {
                foreach (var control in row)
                {
                    control.ContentTemplateSelector = selector;
                }
            }
        }

        public ContentControl GetControl(int x, int y)
        {
            // Indexes the outer list and then the inner list, so coordinates outside the current
            // size throw ArgumentOutOfRangeException.
            return _controls[x][y];
        }

        public void SetContent(int x, int y, object content)
        {
            GetControl(x, y).Content = content;
        }

        public void SetSize(int horizontalSize, int verticalSize)
        {
            // A negative value means lists must be dropped. With 5 lists and horizontalSize 3 this
            // is -2, so the first loop runs twice, removing the last list and its cells from the
            // grid, and the adding loop does nothing.
            var wantedRows = horizontalSize - _controls.Count;
            for (var i = wantedRows; i < 0; i++)
            {
                var controlIndex = _controls.Count - 1;
                var row = _controls[controlIndex];
                foreach (var control in row)
                {
                    _grid.Children.Remove(control);
                }
                _controls.RemoveAt(controlIndex);
            }

            for (var i = 0; i < wantedRows; i++)
            {
                var row = new List<ContentControl>();
                _controls.Add(row);
            }

            // This also runs over newly added empty lists, which fills them up to verticalSize.
            for (var i = 0; i < _controls.Count; i++)
            {
                var controls = _controls[i];
                AdjustControls(verticalSize, i, controls);
            }
        }

        private void AdjustControls(int size, int x, IList<ContentControl> controls)
        {
            var columnsToAdd = size - controls.Count;
            for (var i = columnsToAdd; i < 0; i++)
            {
                _removalComponent.RemoveLastControl(controls);
            }

            for (var i = 0; i < columnsToAdd; i++)
            {
                var control = new ContentControlWithBackground
                {
                    ContentTemplateSelector = _currentSelector,
                    Focusable = false
                };
                // y is the cell's index before it is added. The lambda below captures this x and
                // y, so a click reports the position the cell had when it was created.
                int y = controls.Count;
                int row = y + 1;
                // Even grid rows get the alternate background: y 0 lands on row 1 and keeps the
                // default, while y 1 lands on row 2 and is bound.
                if (row % 2 == 0)
                {
                    control.SetBinding(ContentControl.BackgroundProperty, _alternateBackground);
                }
                control.MouseDown += (s, e) =>
                {
                    _onClick(x, y);
                };
                controls.Add(control);
                _grid.Children.Add(control);
                Grid.SetColumn(control, x + 1);
                Grid.SetRow(control, row);
            }
        }
    }
}
