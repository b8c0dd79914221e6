/*
 * Provides the column side of the lockchart's resizing: column definitions, column placement and
 * spans, and column header controls. The grid and the header list belong to the lockchart, so each
 * appended header appears both in row 0 of the grid and in the list the lockchart fills with
 * items. Removal goes through a ControlRemovalComponent built on the same grid.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Controls.Lockchart
{
    class HorizontalLockchartResizeStrategy : ILockchartResizeStrategy<ColumnDefinition>
    {
        private readonly Grid _grid;
        private readonly IList<ContentControl> _controls;
        private readonly ControlRemovalComponent _removalComponent;

        public HorizontalLockchartResizeStrategy(Grid grid, IList<ContentControl> controls)
        {
            this._grid = grid;
            this._controls = controls;
            this._removalComponent = new ControlRemovalComponent(grid);
        }

        public ColumnDefinition CreateDefinition(GridLength length)
        {
            return new ColumnDefinition { Width = length };
        }

        public void SetPosition(UIElement element, int position)
        {
            Grid.SetColumn(element, position);
        }

        public void SetSpan(UIElement element, int span)
        {
            Grid.SetColumnSpan(element, span);
        }

        public void AppendHeaderControl(DataTemplateSelector templateSelector)
        {
            // The 270-degree LayoutTransform makes the header read vertically, and layout measures
            // it in its rotated size to fit the narrow column.
            var headerControl = new ContentControl
            {
                LayoutTransform = new System.Windows.Media.RotateTransform(270),
                ContentTemplateSelector = templateSelector,
                Focusable = false
            };

            this._grid.Children.Add(headerControl);

            // The caller inserts the new definition just before the last one, so it lands at Count
            // - 2. With four definitions after the insertion, the header goes to column 2.
            var columnNumber = this._grid.ColumnDefinitions.Count - 2;
            headerControl.SetValue(System.Windows.Automation.AutomationProperties.ItemTypeProperty, $"Column_{columnNumber}");

            this._controls.Add(headerControl);
            Grid.SetColumn(headerControl, columnNumber);
            Grid.SetRow(headerControl, 0);
        }

        public void RemoveLastHeaderControl()
        {
            _removalComponent.RemoveLastControl(_controls);
        }
    }
}
