/*
 * Extends ScrollViewer by copying the vertical offset of every scroll change into the bindable
 * A2VerticalOffset property. It also exposes a plain integer MaximumValue property.
 */
using System.Windows;
using System.Windows.Controls;
using Interfaces.ClassFactory;
using IoCContainer;

namespace Controls.Scrolls
{
    public class A2ScrollViewer : System.Windows.Controls.ScrollViewer
    {
        public A2ScrollViewer()
            : base()
        {
            // Resolves IClassFactory from the IoC container on every construction, so the
            // container must be able to resolve it before any instance is created.
            var resolver = IoC.Resolve<IClassFactory>();
        }

        #region dpA2VerticalOffset
        /// <summary>
        /// Registered without metadata, so it defaults to 0.0 and has no change callback. Setting
        /// it does not scroll the viewer.
        /// </summary>
        public static readonly DependencyProperty A2VerticalOffsetProperty =
      DependencyProperty.Register("A2VerticalOffset", typeof(double), typeof(A2ScrollViewer));
        public double A2VerticalOffset
        {
            get { return (double)GetValue(A2VerticalOffsetProperty); }
            set { SetValue(A2VerticalOffsetProperty, value); }
        }
        #endregion

        public static readonly DependencyProperty MaximumValueProperty =
      DependencyProperty.Register("MaximumValue", typeof(int), typeof(A2ScrollViewer));
        public int MaximumValue
        {
            get { return (int)GetValue(MaximumValueProperty); }
            set { SetValue(MaximumValueProperty, value); }
        }


        #region Private Method
        /// <summary>
        /// Does not call the base implementation, so the ScrollChanged routed event that
        /// ScrollViewer.OnScrollChanged normally raises is not raised for this control.
        /// </summary>
        protected override void OnScrollChanged(ScrollChangedEventArgs e)
        {
            var vert = e.VerticalOffset;
            A2VerticalOffset = vert;
        }
        #endregion

    }
}
