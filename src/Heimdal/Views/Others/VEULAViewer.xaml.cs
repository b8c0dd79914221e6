using Controls.Windows;

namespace Heimdal.Views.Others
{
    public partial class VEULAViewer : MoveableWindow
    {
        public VEULAViewer()
        {
            InitializeComponent();
        }
    }
}
