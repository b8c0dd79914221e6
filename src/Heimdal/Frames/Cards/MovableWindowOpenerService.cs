/*
 * Provides an attached property that assigns a MovableWindowOpener to a host element and binds the
 * opener's DataContext to the host's DataContext, so the opener, and any window it opens, follows
 * the host's data context. The binding is made both in the static setter and in the change
 * callback; SetBinding replaces any earlier binding, so doing it twice has no extra effect.
 */
using System.Windows;
using System.Windows.Data;

using JetBrains.Annotations;
namespace Heimdal.Frames.Cards {
    public class MovableWindowOpenerService : DependencyObject {
        public static readonly DependencyProperty MovableWindowOpenerProperty =
            DependencyProperty.RegisterAttached("MovableWindowOpener", typeof(MovableWindowOpener),
                typeof(MovableWindowOpenerService), new PropertyMetadata(OnPropertyChangedCallback));

        [UsedImplicitly]
        private static void OnPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // Nothing is bound when the host is not a FrameworkElement or the new value is null; a
            // replaced opener keeps its old binding.
            if (d is FrameworkElement element && e.NewValue is MovableWindowOpener opener) {
                PropagateDataContext(element, opener);
            }
        }

        public static void SetMovableWindowOpener(FrameworkElement element, MovableWindowOpener value) {
            element.SetValue(MovableWindowOpenerProperty, value);

            PropagateDataContext(element, value);
        }

        private static void PropagateDataContext(FrameworkElement element, MovableWindowOpener value) {
            // Binding to the host's DataContext property by path tracks later changes to it, not
            // just its current value.
            Binding binding = new() {
                Source = element,
                Path = new PropertyPath(FrameworkElement.DataContextProperty.Name)
            };

            value.SetBinding(FrameworkElement.DataContextProperty, binding);
        }

        public static MovableWindowOpener GetMovableWindowOpener(FrameworkElement element) =>
            (MovableWindowOpener)element.GetValue(MovableWindowOpenerProperty);
    }
}
