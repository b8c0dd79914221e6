using Controls.Windows;

namespace Heimdal.Views.SystemInfo
{
    public partial class VSystemUseInformation : MoveableWindow
    {
        public VSystemUseInformation()
        {
            InitializeComponent();
        }
    }
}
