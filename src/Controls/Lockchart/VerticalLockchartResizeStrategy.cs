/*
 * Supplies the row-oriented side of a lockchart resize. It builds RowDefinitions, places and spans
 * elements along rows, and adds or removes header cells in column 0. The header list comes from
 * the caller and is shared, and both appending and removing work through it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Data;

namespace Controls.Lockchart
{
    internal class VerticalLockchartResizeStrategy : ILockchartResizeStrategy<RowDefinition>
    {
        private readonly Grid _grid;
        private readonly IList<ContentControl> _controls;
        private readonly Binding _alternateBackground;
        private readonly ControlRemovalComponent _removalComponent;

        public VerticalLockchartResizeStrategy(Grid grid, IList<ContentControl> controls, Binding alternateBackground)
        {
            _grid = grid;
            _controls = controls;
            _alternateBackground = alternateBackground;
            _removalComponent = new ControlRemovalComponent(grid);
        }

        public RowDefinition CreateDefinition(GridLength length)
        {
            return new RowDefinition
            {
                Height = length
            };
        }

        public void SetPosition(UIElement element, int position)
        {
            Grid.SetRow(element, position);
        }

        public void SetSpan(UIElement element, int span)
        {
            Grid.SetRowSpan(element, span);
        }

        public void AppendHeaderControl(DataTemplateSelector templateSelector)
        {
            var control = new ContentControlWithBackground()
            {
                ContentTemplateSelector = templateSelector,
                Focusable = false
            };

            _grid.Children.Add(control);
            // The header goes into the row two below the definition count. With 4 row definitions
            // y is 2, which is even, so the header gets the alternate background and the item type
            // Row_2. This matches the matrix cells, which are also bound on even grid rows.
            var y = _grid.RowDefinitions.Count - 2;
            if (y % 2 == 0)
            {
                control.SetBinding(ContentControl.BackgroundProperty, _alternateBackground);
            }
            control.SetValue(AutomationProperties.ItemTypeProperty, $"Row_{y}");

            // The header is added to the same shared list that RemoveLastHeaderControl hands to
            // the removal component.
            _controls.Add(control);
            Grid.SetColumn(control, 0);
            Grid.SetRow(control, y);
        }

        public void RemoveLastHeaderControl()
        {
            _removalComponent.RemoveLastControl(_controls);
        }
    }
}
