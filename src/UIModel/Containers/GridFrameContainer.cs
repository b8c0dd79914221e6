/*
 * Adapts a WPF Grid to IFrameContainer so that controls are added to and removed from one grid,
 * each stretched to fill it.
 */
using Interfaces.UI;
using System.Windows;
using System.Windows.Controls;

namespace UIModel.Containers {
   public class GridFrameContainer : IFrameContainer {
      Grid _Grid;

      public GridFrameContainer(Grid grid) {
         _Grid = grid;
      }

      #region IFrameContainer Members

      public void AddControl(object control) {
         FrameworkElement element = (FrameworkElement)control;
         // A control already in the grid is left alone, so repeated adds neither duplicate it nor
         // reset its alignment.
         if (_Grid.Children.IndexOf(element) == -1) {
            _Grid.Children.Add(element);
            element.HorizontalAlignment = HorizontalAlignment.Stretch;
            element.VerticalAlignment = VerticalAlignment.Stretch;
         }
      }

      public void RemoveControl(object control) {
         if (_Grid.Children.IndexOf((UIElement)control) != -1) {
            _Grid.Children.Remove((UIElement)control);
         }
      }

      #endregion
   }
}
