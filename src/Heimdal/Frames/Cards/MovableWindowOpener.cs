/*
 * Opens a MoveableWindow as a modal dialog when a boolean dependency property turns true, and
 * closes it when the property turns false. The window is created from a DataTemplate, and its
 * DataContext is rebound to the opener's data context. An IsModalWindowOpenBinding links both
 * directions: closing the window resets the property, and resetting the property raises
 * ClosingRequested, which closes the window. Both handlers are detached on whichever close comes
 * first, so each link serves one window.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

using Controls.Windows;
namespace Heimdal.Frames.Cards {
    public class MovableWindowOpener : FrameworkElement {
        #region IsModalWindowOpen DP
        public bool IsModalWindowOpen {
            get => (bool)GetValue(IsModalWindowOpenProperty);
            set => SetValue(IsModalWindowOpenProperty, value);
        }

        public static readonly DependencyProperty IsModalWindowOpenProperty =
            DependencyProperty.Register("IsModalWindowOpen", typeof(bool), typeof(MovableWindowOpener),
                new FrameworkPropertyMetadata(false, IsModalWindowOpenChanged));

        private static void IsModalWindowOpenChanged(DependencyObject dobj, DependencyPropertyChangedEventArgs e) {
            if (dobj is not MovableWindowOpener currentOpenerElement) {
                return;
            }

            // A true-to-false change asks the open window, through its IsModalWindowOpenBinding,
            // to close.
            if ((bool)e.OldValue && !(bool)e.NewValue) {
                currentOpenerElement.ClosingRequested?.Invoke(currentOpenerElement, EventArgs.Empty);
            }

            // Only a false-to-true change with a template opens a window; without a template the
            // property becomes true but nothing is shown.
            if ((bool)e.OldValue ||
                !(bool)e.NewValue ||
                currentOpenerElement.DataTemplate is null) {
                return;
            }

            // The template's root element must be a MoveableWindow, or this cast throws.
            MoveableWindow newModalWindow = (MoveableWindow)currentOpenerElement.DataTemplate.LoadContent();
            new IsModalWindowOpenBinding(currentOpenerElement, newModalWindow).Apply();

            RebindDataContextToMovableWindowOpener(currentOpenerElement, newModalWindow);

            // The callback returns before the dialog's modal loop starts, so the property setter
            // that triggered it completes first.
            ShowDialog(newModalWindow);
        }

        //Needs to be called form Dispatcher to prevent blocking UI
        private static void ShowDialog(MoveableWindow window) {
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => {
                                                                    window.ShowDialog();
                                                                }));
        }

        //By default only DataContext is cloned whereas just bindings need be copied, too.
        //As of now it just breaks Source value in binding rebinding it to the current window's DataContext.
        //Though, the code is generic enough to be eligible for some extension in future.
        private static void RebindDataContextToMovableWindowOpener(MovableWindowOpener parent, MoveableWindow window) {
            Binding? dataContextBinding = BindingOperations.GetBinding(window, DataContextProperty);
            // Without a binding from the template, the window binds to the opener's DataContext
            // itself (path "."). Only Source and Path carry over from an existing binding; a
            // missing Source falls back to the opener's DataContext.
            Binding newWindowBinding = new() {
                Source = dataContextBinding?.Source ?? parent.DataContext,
                Path = dataContextBinding?.Path ?? new PropertyPath(".")
            };

            window.SetBinding(DataContextProperty, newWindowBinding);
        }
        #endregion

        #region DataTemplate DP
        /// <summary>
        /// Template whose root is the window to open; read only when IsModalWindowOpen turns true.
        /// </summary>
        public DataTemplate? DataTemplate {
            get => (DataTemplate)GetValue(DataTemplateProperty);
            set => SetValue(DataTemplateProperty, value);
        }

        public static readonly DependencyProperty DataTemplateProperty =
            DependencyProperty.Register("DataTemplate", typeof(DataTemplate), typeof(MovableWindowOpener), new PropertyMetadata(null));
        #endregion

        /// <summary>
        /// Raised when IsModalWindowOpen goes from true to false.
        /// </summary>
        public event EventHandler? ClosingRequested;
    }

    /// <summary>
    /// Connects one window to its opener for the lifetime of that window; Apply must run before the
    /// window is shown.
    /// </summary>
    public class IsModalWindowOpenBinding {
        readonly MovableWindowOpener _parent;

        readonly MoveableWindow _window;

        public IsModalWindowOpenBinding(MovableWindowOpener parent, MoveableWindow window) {
            _parent = parent;
            _window = window;
        }

        public void Apply() {
            _window.Closed += HandleWindowClosed;
            _parent.ClosingRequested += OnParentClosingRequested;
        }

        /// <summary>
        /// Handlers are detached before Close, so the Closed event no longer reaches
        /// HandleWindowClosed.
        /// </summary>
        private void OnParentClosingRequested(object? sender, EventArgs e) {
            OnClose();
            _window.Close();
        }

        private void HandleWindowClosed(object? sender, EventArgs e) {
            // Detaching first means the resulting true-to-false change raises ClosingRequested
            // with no handler from this link, so Close is not called on the window that is already
            // closed.
            OnClose();
            _parent.IsModalWindowOpen = false;
        }

        private void OnClose() {
            _window.Closed -= HandleWindowClosed;
            _parent.ClosingRequested -= OnParentClosingRequested;
        }
    }
}
