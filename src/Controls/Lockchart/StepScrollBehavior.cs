/*
 * Snaps an attached ScrollBar to whole numbers by handling ValueChanged and writing back the
 * rounded value. Writing back a value that is already whole changes nothing, so this does not
 * loop.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

namespace Controls.Lockchart
{
    public class StepScrollBehavior : Behavior<ScrollBar>
    {
        protected override void OnAttached()
        {
            AssociatedObject.ValueChanged += AssociatedObject_ValueChanged;
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.ValueChanged -= AssociatedObject_ValueChanged;
            base.OnDetaching();
        }

        private void AssociatedObject_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var scrollBar = (ScrollBar)sender;
            var value = System.Math.Round(e.NewValue, 0);
            // Rounding can overshoot a fractional Maximum: 9.6 with Maximum 9.6 rounds to 10 and
            // is clamped back to 9.6.
            if (value > scrollBar.Maximum)
            {
                value = scrollBar.Maximum;
            }
            scrollBar.Value = value;
        }
    }
}
