using Controls.Windows;

namespace Heimdal.Views.Misc
{
    public partial class VExpandElements : MoveableWindow
    {
        public VExpandElements()
        {
            InitializeComponent();
        }
    }
}
