/*
 * A WPF user control that stores a glyph choice and a foreground brush as dependency properties,
 * so they can be set from XAML, styled or bound, and its wrappers only forward to GetValue and
 * SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Heimdal.Frames.Lists.CylinderList
{
    public partial class Icon : UserControl
    {
        /// <summary>
        /// Registered without metadata, so IconForeground is null until set, and no change callback
        /// runs.
        /// </summary>
        public static readonly DependencyProperty IconForegroundProperty = DependencyProperty.Register(
            nameof(IconForeground), typeof(SolidColorBrush), typeof(Icon));

        /// <summary>
        /// No default metadata, so Glyph is default(Icons) until set.
        /// </summary>
        public static readonly DependencyProperty GlyphProperty =
            DependencyProperty.Register(nameof(Glyph), typeof(Icons), typeof(Icon));

        public Icon()
        {
            // Loads the control's XAML; named elements exist only after this call.
            InitializeComponent();
        }

        public Icons Glyph
        {
            // The cast relies on registration typing the property as Icons.
            get { return (Icons)GetValue(GlyphProperty); }
            set { SetValue(GlyphProperty, value); }
        }

        /// <summary>
        /// Reads and writes the registered IconForeground property.
        /// </summary>
        public SolidColorBrush IconForeground
        {
            get => (SolidColorBrush)GetValue(IconForegroundProperty);
            set => SetValue(IconForegroundProperty, value);
        }
    }
}
