/*
 * Code-behind whose constructor only loads the control's XAML-defined content.
 */
namespace Controls.Lockchart
{
    public partial class ContentControlWithBackground
    {
        public ContentControlWithBackground()
        {
            InitializeComponent();
        }
    }
}
