using System.Windows;
using System.Windows.Input;

namespace Controls.Windows
{
    /// <summary>
    /// Window that the user moves by dragging it anywhere with the left mouse button.
    /// </summary>
    public class MoveableWindow : Window
    {
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
