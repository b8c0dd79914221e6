using System.Windows;
using System.Windows.Controls;

namespace Controls.RichTextBoxes
{
    /// <summary>
    /// Rich text box whose read-only and persistent edit flags pick its style (see the rich text
    /// box style selector).
    /// </summary>
    public class A2RichTextBox : RichTextBox
    {
        public static readonly DependencyProperty PersistentEditProperty =
            DependencyProperty.Register(nameof(PersistentEdit), typeof(bool), typeof(A2RichTextBox), new PropertyMetadata(false));

        public bool PersistentEdit
        {
            get => (bool)GetValue(PersistentEditProperty);
            set => SetValue(PersistentEditProperty, value);
        }
    }
}
