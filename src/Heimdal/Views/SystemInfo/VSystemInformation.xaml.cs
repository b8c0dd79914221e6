using Controls.Windows;

namespace Heimdal.Views.SystemInfo
{
    public partial class VSystemInformation : MoveableWindow
    {
        public VSystemInformation()
        {
            InitializeComponent();
        }
    }
}
