using System.Windows;
using System.Windows.Controls;

namespace Controls.Boxes
{
    /// <summary>
    /// Text box whose mode flags pick its style (see the text box style selector).
    /// </summary>
    public class TextBoxMultiTemplate : TextBox
    {
        public static readonly DependencyProperty ViewerModeProperty = Register(nameof(ViewerMode));
        public static readonly DependencyProperty ViewerModeRightProperty = Register(nameof(ViewerModeRight));
        public static readonly DependencyProperty PartiallyEditableProperty = Register(nameof(PartiallyEditable));
        public static readonly DependencyProperty PersistentEditProperty = Register(nameof(PersistentEdit));
        public static readonly DependencyProperty PersistentEditCenterProperty = Register(nameof(PersistentEditCenter));

        private static DependencyProperty Register(string name) =>
            DependencyProperty.Register(name, typeof(bool), typeof(TextBoxMultiTemplate), new PropertyMetadata(false));

        public bool ViewerMode
        {
            get => (bool)GetValue(ViewerModeProperty);
            set => SetValue(ViewerModeProperty, value);
        }

        public bool ViewerModeRight
        {
            get => (bool)GetValue(ViewerModeRightProperty);
            set => SetValue(ViewerModeRightProperty, value);
        }

        public bool PartiallyEditable
        {
            get => (bool)GetValue(PartiallyEditableProperty);
            set => SetValue(PartiallyEditableProperty, value);
        }

        public bool PersistentEdit
        {
            get => (bool)GetValue(PersistentEditProperty);
            set => SetValue(PersistentEditProperty, value);
        }

        public bool PersistentEditCenter
        {
            get => (bool)GetValue(PersistentEditCenterProperty);
            set => SetValue(PersistentEditCenterProperty, value);
        }
    }
}
