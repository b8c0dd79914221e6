/*
 * Keeps a ScrollViewer's scroll position in step with double-valued dependency properties so
 * offsets can be bound. Setting VerticalOffset or HorizontalOffset on a ScrollViewer scrolls it
 * once its scroll bars have been found and cached in private attached properties. Until then, a
 * LayoutUpdated handler searches the visual tree for the bars. Once a bar is found, its
 * ValueChanged writes the bar position back into the offset property, so user scrolling and bound
 * values agree. An instance wraps one ScrollViewer and offers instance getters and setters for the
 * vertical offset.
 */
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using LinqToVisualTree;

namespace DesktopLibrary.A2ScrollViewer
{
    public class ScrollViewerBinding : DependencyObject
    {
        /// <summary>
        /// Registered with Register rather than RegisterAttached, yet the code sets it on
        /// ScrollViewer instances as well as on ScrollViewerBinding; the change callback acts only
        /// when the owner is a ScrollViewer.
        /// </summary>
        public static readonly DependencyProperty VerticalOffsetProperty =
            DependencyProperty.Register("VerticalOffset",
                              typeof(double),
                              typeof(ScrollViewerBinding),
                              new PropertyMetadata(0.0, OnVerticalOffsetPropertyChanged));

        // Using a DependencyProperty as the backing store for HorizontalOffset.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty HorizontalOffsetProperty =
            DependencyProperty.RegisterAttached("HorizontalOffset",
                              typeof(double),
                              typeof(ScrollViewerBinding),
                              new PropertyMetadata(0.0, OnHorizontalOffsetPropertyChanged));

        /// <summary>
        /// Caches the vertical bar found in the viewer's visual tree; null means the search has not
        /// yet succeeded, which the change callback uses to choose between scrolling now and
        /// waiting for layout.
        /// </summary>
        private static readonly DependencyProperty VerticalScrollBarProperty =
            DependencyProperty.RegisterAttached("VerticalScrollBar",
                              typeof(ScrollBar),
                              typeof(ScrollViewerBinding),
                              new PropertyMetadata(null));

        private static readonly DependencyProperty HorizontalScrollBarProperty =
            DependencyProperty.RegisterAttached("HorizontalScrollBar",
                              typeof(ScrollBar),
                              typeof(ScrollViewerBinding),
                              new PropertyMetadata(null));

        private ScrollViewer sV;
        public ScrollViewerBinding(ScrollViewer scrollViewer)
        {
            this.sV = scrollViewer;
        }

        public static double GetVerticalOffset(DependencyObject depObj)
        {
            return (double)depObj.GetValue(VerticalOffsetProperty);
        }

        /// <summary>
        /// Reads the value stored on this instance, which SetVerticalOffset updates, not the value
        /// held on the wrapped viewer.
        /// </summary>
        public double GetVerticalOffset()
        {
            return GetVerticalOffset(this);
        }

        static void SetVerticalOffset(DependencyObject depObj, double value)
        {
            depObj.SetValue(VerticalOffsetProperty, value);
        }

        /// <summary>
        /// Sets the value on the viewer first so its change callback runs, then scrolls directly,
        /// because while the bars are uncached the callback only waits for layout. The value is
        /// then stored on depObj, which is this instance when called from SetVerticalOffset, so
        /// GetVerticalOffset() returns it; the UpdateLayout calls bring layout up to date around
        /// each step.
        /// </summary>
        private void SetVerticalOffsetNormal(DependencyObject depObj, double value)
        {
            this.sV.UpdateLayout();
            this.sV.SetValue(VerticalOffsetProperty, value);
            this.sV.ScrollToVerticalOffset(value);
            this.sV.UpdateLayout();
            depObj.SetValue(VerticalOffsetProperty, value);
            this.sV.UpdateLayout();
        }

        public void SetVerticalOffset(double value)
        {
            this.SetVerticalOffsetNormal(this, value);
        }

        public static double GetHorizontalOffset(DependencyObject depObj)
        {
            return (double)depObj.GetValue(HorizontalOffsetProperty);
        }

        public void SetHorizontalOffset(DependencyObject depObj, double value)
        {
            depObj.SetValue(HorizontalOffsetProperty, value);
        }

        private static void OnVerticalOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScrollViewer sv = d as ScrollViewer;
            if (sv != null)
            {
                // LayoutUpdated fires repeatedly, so the handler rechecks the cache and stops
                // searching once the bars are stored.
                var vScrollBar = sv.GetValue(VerticalScrollBarProperty);
                if (vScrollBar == null) // If the scrollbars don't exist, get them.
                    sv.LayoutUpdated += (s, ev) => { if (sv.GetValue(VerticalScrollBarProperty) == null) GetScrollBarsForScrollViewer(sv); };
                else
                    sv.ScrollToVerticalOffset((double)e.NewValue);
            }
        }

        private static void OnHorizontalOffsetPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ScrollViewer sv = d as ScrollViewer;
            if (sv != null)
            {
                var hSrollBar = sv.GetValue(HorizontalScrollBarProperty);
                if (hSrollBar == null) // If the scrollbars don't exist, get them.
                    sv.LayoutUpdated += (s, ev) => { if (sv.GetValue(HorizontalScrollBarProperty) == null) GetScrollBarsForScrollViewer(sv); };
                else
                    sv.ScrollToHorizontalOffset((double)e.NewValue);
            }
        }

        private static void GetScrollBarsForScrollViewer(ScrollViewer scrollViewer)
        {
            ScrollBar bar = GetScrollBar(scrollViewer, Orientation.Vertical);
            if (bar != null)
            {
                scrollViewer.SetValue(VerticalScrollBarProperty, bar);
                // Applies any offset set before the bars existed; for example, a VerticalOffset of
                // 120 bound before the template loaded now scrolls the viewer to 120.
                scrollViewer.ScrollToVerticalOffset(GetVerticalOffset(scrollViewer));
                // Writes the bar position back to the property; the callback then scrolls to that
                // same position, and because an equal value raises no further change callback the
                // round trip stops there.
                bar.ValueChanged += (s, e) => SetVerticalOffset(scrollViewer, e.NewValue);
            }

            bar = GetScrollBar(scrollViewer, Orientation.Horizontal);
            if (bar != null)
            {
                scrollViewer.SetValue(HorizontalScrollBarProperty, bar);
                scrollViewer.ScrollToHorizontalOffset(GetHorizontalOffset(scrollViewer));
                bar.ValueChanged += (s, e) => scrollViewer.SetValue(HorizontalOffsetProperty, e.NewValue);
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when none match but throws when several do, for example
        /// with nested scroll viewers. The fallback then prefers a bar from this viewer's own
        /// template, else the first in descendant order.
        /// </summary>
        private static ScrollBar GetScrollBar(FrameworkElement fe, Orientation orientation)
        {
            try
            {
                return fe.Descendants()
                         .OfType<ScrollBar>()
                         .Where(s => s.Orientation == orientation)
                         .SingleOrDefault();
            }
            catch
            {
                // OrderBy is stable, so bars of equal rank keep descendant order, and a bar whose
                // TemplatedParent is this viewer ranks ahead of a nested viewer's bar listed
                // earlier.
                return fe.Descendants()
                         .OfType<ScrollBar>()
                         .Where(s => s.Orientation == orientation)
                         .OrderBy(s => s.TemplatedParent == fe ? 0 : 1)
                         .First();
            }
        }
    }
}
